/*
 * Plays each job of the game through the main scene the way a player would, with clicks on named
 * buttons, key presses and frames of game time from Play's helpers, then checks globVar's static
 * figures and the texts on screen. Every test starts from a fresh main scene that Play's
 * constructor loads, and most take their credits from Cheat, where each A key multiplies them by
 * 100, so Cheat(3) gives 1,000,000. Where a button must be refused, the test calls MainScene.Click
 * directly and expects its refusal text, because Play's Click asserts that nothing is refused.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// one test a job, played through the main scene's buttons, keys and time
public class JobTests : Play
{
    [Fact]
    public void Tap_adds_credits_per_tap_and_spins_the_ship_faster()
    {
        var ship = Find<rotate_around_axis>("flagship").transform;
        float turned = ship.eulerAngles.z;
        Wait(0.2);
        // The idle spin over 0.2 seconds is the baseline; a tap must turn the ship more than 0.1
        // degree beyond it within one frame, and the stub's angles never wrap, so plain
        // differences of z hold.
        float idle = ship.eulerAngles.z - turned;

        turned = ship.eulerAngles.z;
        Click("tap");

        Assert.Equal(1, glob.credits);
        Assert.Equal(1, glob.TotalCredits);
        Assert.True(ship.eulerAngles.z - turned > idle + 0.1f);
    }

    [Fact]
    public void Idle_income_of_a_bought_item_adds_credits_each_second_and_the_displays_follow()
    {
        // 10,000 credits, then one item0, whose income of one credit a second is then shown
        // zero-padded as 01 /sec.
        Cheat(2);
        Buy("item0", "buy", 1);
        double credits = glob.credits;

        Wait(1);

        // One second of frames must add exactly that one credit, to six decimal places.
        Assert.Equal(credits + 1, glob.credits, 6);
        Assert.Equal(glob.dNum(Math.Round(glob.credits)), Shown("credits"));
        Assert.Equal("01 /sec", Shown("creditsPerSecond"));
    }

    [Fact]
    public void Buying_an_item_takes_its_price_and_raises_units_price_and_income_unless_short_or_locked()
    {
        // Item1 is not yet affordable with 0 credits, so its buy button is refused.
        Click("item1");
        Assert.Equal("buy is disabled", MainScene.Click("buy"));

        Cheat(2);
        Click("buy");

        // 10,000 less item1's price of 480, with a leeway of one credit.
        Assert.InRange(glob.credits, 10000 - 480, 10000 - 480 + 1);
        Assert.Equal("1", glob.itemDisplay[1, 2]);
        // The next price is the old 480 times the multiplier, and the income becomes 4 a second.
        Assert.Equal(480 * glob.multiplier, double.Parse(glob.itemDisplay[1, 1]), 3);
        Assert.Equal(4, glob.autoIncrRate);
        Assert.Equal("Zirconium Drill Bit", Shown("itemName"));
        Assert.Equal("1", Shown("itemUnits"));

        // Item3 is still locked, so its name is hidden as ??? and buying it is refused.
        Click("item3");
        Assert.Equal("???", Shown("itemName"));
        Assert.Equal("buy is disabled", MainScene.Click("buy"));
    }

    [Fact]
    public void Research_completes_past_its_cost_unlocking_the_next_items_once()
    {
        // 600 credits a second of income, then frames until the first research is done.
        BuildIncome();
        WaitUntil(() => glob.rchIndex == 1);

        Assert.Equal("true", glob.rchDisplay[0, 2]);
        Assert.True(Find<Text>("researchComplete").gameObject.activeInHierarchy);
        // Research 0 unlocks items 3 to 5 and leaves item6 locked.
        Assert.Equal(new[] { true, true, true }, glob.unlockedItems.Skip(3).Take(3));
        Assert.False(glob.unlockedItems[6]);
        // Two seconds later the completion text has gone and the lock count still reads 15.
        Wait(2);
        Assert.Equal(15, glob.totalLocks);
        Assert.False(Find<Text>("researchComplete").gameObject.activeInHierarchy);

        Click("item3");
        Assert.Equal("Solid State Beam", Shown("itemName"));
        Click("buy");
        Assert.Equal("1", glob.itemDisplay[3, 2]);
    }

    [Fact]
    public void Buying_a_ship_raises_attack_units_and_price_but_not_for_a_locked_tier()
    {
        // The figures fit a first price of 2000 rising 15% a unit: 2000 + 2300 = 4300 paid, 2300 ×
        // 1.15 = 2645 shown next, and 3 attack for each ship1.
        Cheat(3);
        Click("ships");
        Buy("ship1", "buyShip", 2);

        Assert.Equal(6, glob.t_attack);
        Assert.Equal("2", glob.attDisplay[1, 3]);
        Assert.Equal("2645", glob.attDisplay[1, 2]);
        Assert.Equal("Daemon", Shown("shipName"));
        Assert.Equal(1000000 - 4300, glob.credits, 6);

        Click("ship2");
        Assert.Equal("LOCKED", Shown("shipName"));
        Assert.Equal("buyShip is disabled", MainScene.Click("buyShip"));
    }

    [Fact]
    public void The_fleet_attacks_bombards_and_conquers_the_target_planet_for_its_rewards()
    {
        // A trillion credits buys 17 of ship1 and 17 of ship0 as the fleet; bombard is refused at
        // this point.
        Cheat(6);
        Click("ships");
        Buy("ship1", "buyShip", 17);
        Buy("ship0", "buyShip", 17);
        Click("planets");
        Click("planet1");
        Assert.Equal("bombard is disabled", MainScene.Click("bombard"));

        int attack = glob.t_attack;
        // The first attack takes the whole fleet attack off the 1000 defence, and the percentage
        // is truncated: an attack of 150 leaves 850, shown as 85%.
        WaitUntil(() => glob.planetDisplay[1, 2] != "1000");
        Assert.Equal(1000 - attack, int.Parse(glob.planetDisplay[1, 2]));
        Assert.Equal((int)(100 * (1000 - attack) / 1000f) + "%", Shown("planetDefence"));

        double credits = glob.credits;
        // Conquest marks planet1 Liberated, resets its defence to 1000, pays 4000 to 10,000
        // credits, grants one or two bombs, raises the tap rate to 3, unlocks ship tier 1 and
        // shows an ad.
        WaitUntil(() => glob.planetIndex == 2);
        Assert.Equal("Liberated", glob.planetDisplay[1, 1]);
        Assert.Equal("1000", glob.planetDisplay[1, 2]);
        Assert.InRange(glob.credits - credits, 4000, 10000);
        Assert.InRange(glob.numBombs, 1, 2);
        Assert.Equal(3, glob.clickIncrRate);
        Assert.True(glob.unlockedAtt[1]);
        Assert.Equal("Regis", Shown("conqueredPlanet"));
        Assert.Contains("interstitial shown", output.ToString());

        Click("planet2");
        int defence = int.Parse(glob.planetDisplay[2, 2]);
        Click("bombard");
        // A bomb leaves the defence between 55% of what one attack would leave and 85% of the
        // defence before it, and uses up one bomb.
        Assert.InRange(int.Parse(glob.planetDisplay[2, 2]), (int)((defence - glob.t_attack) * 0.55f) - 1, (int)(defence * 0.85f));
        Assert.InRange(glob.numBombs, 0, 1);

        // Ship2, locked in the earlier test, can be bought after the conquest.
        Click("ships");
        Click("ship2");
        Assert.Equal("Spectre", Shown("shipName"));
        Click("buyShip");
        Assert.Equal("1", glob.attDisplay[2, 3]);
    }

    [Fact]
    public void The_three_shipments_complete_on_their_own_rules_and_sending_pays_their_rewards()
    {
        Cheat(3);
        Click("shipments");
        // No shipment is ready yet, so send is refused.
        Assert.Equal("send is disabled", MainScene.Click("send"));

        Click("items");
        // The first shipment needs bIdxQ units of item0; sending pays bReward plus at most two
        // credits, shows an ad and cannot be sent again at once.
        Buy("item0", "buy", glob.bIdxQ);
        Click("shipments");
        double credits = glob.credits, reward = glob.bReward;
        Click("send");
        Assert.InRange(glob.credits - credits - reward, 0, 2);
        Assert.Contains("interstitial shown", output.ToString());
        Assert.Equal("send is disabled", MainScene.Click("send"));

        Click("ships");
        // Four ship1 complete the second shipment, which pays cReward bombs and leaves ccAp at 12.
        Buy("ship1", "buyShip", 4);
        Click("shipments");
        int bombs = glob.cReward;
        Click("send");
        Assert.Equal(bombs, glob.numBombs);
        Assert.Equal(12, glob.ccAp);

        Click("items");
        // The third shipment waits until total credits exceed currRsePts by nextRsePts; sending
        // gives one unit of item rReward, adds that item's income to autoIncrRate and moves
        // currRsePts up to the total at sending.
        BuildIncome();
        int item = glob.rReward;
        double income = glob.autoIncrRate;
        WaitUntil(() => glob.TotalCredits - glob.currRsePts >= glob.nextRsePts);
        Click("shipments");
        double total = glob.TotalCredits;
        Click("send");
        Assert.Equal("1", glob.itemDisplay[item, 2]);
        Assert.Equal(income + double.Parse(glob.itemDisplay[item, 4]), glob.autoIncrRate);
        Assert.InRange(glob.currRsePts, total, glob.TotalCredits);
    }

    [Fact]
    public void Progress_is_saved_on_quit_and_loaded_by_the_next_session_and_by_key_L()
    {
        // The saved 100 credits come back with key L, replacing the 12,345 set by hand.
        Cheat(1);
        glob.credits = 12345;
        Key(KeyCode.L);
        Assert.Equal(100, glob.credits);

        // the last planet under attack, two of the last ship and the sixth research done
        glob.planetDisplay[9, 2] = "500";
        glob.attDisplay[9, 3] = "2";
        glob.rchDisplay[5, 2] = "true";
        Click("settings");
        Click("quit");
        Assert.True(Engine.quit);

        // A new session rebuilds the scene; the save written on quit restores the credits, the
        // single tap in TotalCredits and the hand-set entries.
        StartGame();
        Assert.Equal(100, glob.credits);
        Assert.Equal(1, glob.TotalCredits);
        Assert.Equal("500", glob.planetDisplay[9, 2]);
        Assert.Equal("2", glob.attDisplay[9, 3]);
        Assert.Equal("true", glob.rchDisplay[5, 2]);
    }

    [Fact]
    public void Key_R_resets_to_a_new_games_values()
    {
        // Research costs are read before any play, so R must bring them back unchanged.
        var researchCosts = Enumerable.Range(0, 6).Select(i => glob.rchDisplay[i, 1]).ToArray();
        Cheat(3);
        Click("ships");
        Buy("ship1", "buyShip", 4);

        Key(KeyCode.R);

        // R resets to a new game: no credits or attack, planet 1 as target, only the first three
        // items unlocked, ccAp 0 and cgAp 10.
        Assert.Equal(researchCosts, Enumerable.Range(0, 6).Select(i => glob.rchDisplay[i, 1]));
        Assert.Equal(0, glob.credits);
        Assert.Equal(0, glob.TotalCredits);
        Assert.Equal(0, glob.t_attack);
        Assert.Equal(1, glob.planetIndex);
        Assert.Equal(new[] { true, true, true, false }, glob.unlockedItems.Take(4));
        Assert.Equal(0, glob.ccAp);
        Assert.Equal(10, glob.cgAp);
        Assert.Equal(0, glob.currRsePts);
    }

    [Fact]
    public void Scene_buttons_make_their_scene_active_and_the_privacy_link_is_opened()
    {
        Assert.Equal("main", SceneManager.GetActiveScene().name);
        Click("settings");
        // Each scene button makes its scene the active one, and main returns to the start.
        foreach (var (button, scene) in new[] { ("tutorial", "tutorial"), ("title", "titleScene"), ("main", "main") })
        {
            Click(button);
            Assert.Equal(scene, SceneManager.GetActiveScene().name);
        }
        // The OpenURL stub prints the link to output, which the constructor captured.
        Click("privacy");
        Assert.Contains("https://privacy-policy.example/home", output.ToString());
    }

    [Fact]
    public void Stats_show_the_players_figures()
    {
        Cheat(1);
        Click("stats");

        // One line per figure, the label, two spaces and the value; 100 credits and a total of 1
        // come from Cheat(1).
        Assert.Equal("Credits:  100\nTotal Credits:  1\nCredits Per Second:  0\nCredits Per Tap:  1\nPlanets Explored:  1\nPlanets Destroyed:  0\nAttack Power:  0\n", Shown("statsText"));
    }

    [Fact]
    public void The_credits_and_attack_displays_follow_taps_and_purchases()
    {
        Cheat(3);
        // A million credits is named by dNum; buy with no item chosen spends item0's 100, leaving
        // 999,900 written with commas.
        Assert.Equal("1 million", Shown("panelCredits"));
        Click("buy");
        Assert.Equal("999,900", Shown("panelCredits"));

        Click("ships");
        Buy("ship1", "buyShip", 4);
        // Four ship1 at 3 attack each give 12.
        Assert.Equal("12", Shown("attack"));
    }

    [Fact]
    public void Tabs_redirect_and_the_multipanel_switch_what_is_shown()
    {
        Click("ships");
        Assert.True(Find<Text>("shipName").gameObject.activeInHierarchy);
        Assert.False(Find<Text>("itemName").gameObject.activeInHierarchy);
        Assert.Equal("FLEET", Shown("header"));

        // Ship2 is still unknown to the info panel, while ship0 has its description.
        Click("shipInfo");
        Click("ship2");
        Assert.Equal("UNKNOWN", Shown("shipDescription"));
        Click("ship0");
        Assert.Equal("The infantry cruiser of the insurrection.", Shown("shipDescription"));

        // The menu hides both the header and the ship panel.
        Click("menu");
        Assert.False(Find<Text>("header").gameObject.activeInHierarchy);
        Assert.False(Find<Text>("shipDescription").gameObject.activeInHierarchy);

        // toShipments opens the shipment panel, which is panel index 3.
        Click("toShipments");
        Assert.True(Find<Text>("buildItem").gameObject.activeInHierarchy);
        Assert.Equal(3, glob.currentPanelIndex);
    }

    [Fact]
    public void Cheats_multiply_credits_by_100_with_key_A_and_10_with_the_button()
    {
        // A gives 100 credits after the tap, and the cheat button multiplies them by 10.
        Cheat(1);
        Assert.Equal(100, glob.credits);
        Click("cheat");
        Assert.Equal(1000, glob.credits);
    }
}
