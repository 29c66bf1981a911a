// The main scene, built in code as the scene file would hold it: the game's objects, their scripts,
// the scripts' inspector fields and the buttons' persistent listeners. All art is blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class MainScene
{
    /// <summary>
    /// Program turns a wait into frames by dividing by this value: wait 1 gives Math.Round(1 / 0.1)
    /// = 10 frames, and wait 0.01 rounds to 0 but is raised to the minimum of 1 frame.
    /// </summary>
    public const float step = 0.1f; // the game time of one frame

    /// <summary>
    /// A null parent leaves the object at the root of the hierarchy. Objects made with active false
    /// are the ones that buttons show later, such as the description boxes, the conquered panel and
    /// the settings menu.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool active = true)
    {
        var obj = new GameObject(name);
        obj.transform.SetParent(parent?.transform);
        obj.SetActive(active);
        return obj;
    }

    /// <summary>
    /// Each component added this way gets a new object of its own, named by the caller. Click and
    /// the show command find buttons, labels and bars by these object names.
    /// </summary>
    static T Add<T>(string name, GameObject parent) where T : Component, new() => Make(name, parent).AddComponent<T>();

    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Add<Text>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>
    /// Listeners are added in the order given. UnityEvent.Invoke calls them in that order over a
    /// copy of the list, so a listener added during a click first runs on the next click.
    /// </summary>
    static Button Button(string name, GameObject parent, params UnityAction[] listeners)
    {
        var button = Add<Button>(name, parent);
        foreach (var listener in listeners) button.onClick.AddListener(listener);
        return button;
    }

    /// <summary>
    /// Unlike Add, this puts the new component on the same object as the given one. Components
    /// joined this way share one name and one active state; for example, a tab's Button,
    /// panelIndexer and show_panel all live on one object.
    /// </summary>
    static T On<T>(Component component) where T : Component, new() => component.gameObject.AddComponent<T>();

    /// <summary>
    /// Each call makes count distinct new sprites, with none shared between arrays.
    /// </summary>
    static Sprite[] Sprites(int count) => Enumerable.Range(0, count).Select(i => new Sprite()).ToArray();

    // builds the scene on a new session of the player loop and loads it as "main"
    public static void Load()
    {
        // Reset runs before any object is created, so every object below is made after it.
        Engine.Reset();
        // The canvas gets no component; it only serves as the parent of most of the UI below.
        var canvas = new GameObject("canvas");

        // the manager: globVar first, so that its Start sets globVar.Instance before the scripts that read it start
        var manager = Make("manager", null);
        var glob = manager.AddComponent<globVar>();
        var ship = manager.AddComponent<shipments>();
        manager.AddComponent<ads>();
        manager.AddComponent<dummyLoader>().manager = manager;
        ship.manager = manager;
        // These sizes match the counts built below: 21 item selectors, 10 planets and 10 ships.
        glob.icons = Sprites(21);
        glob.itemLockedIcons = Sprites(21);
        glob.planetSprites = Sprites(10);
        glob.highlightIcons = Sprites(2);

        // the tap, the credit displays and the ship that spins faster with each tap
        var income = Add<creditIncrement>("tap", canvas);
        income.system = Add<ParticleSystem>("sparks", canvas);
        On<AudioSource>(income);
        var sound = On<button_sound>(income);
        sound.sounds = new[] { new AudioClip(), new AudioClip() };
        // The tap's Button is added first and the sound listener second, so a tap calls addCredits
        // and then playSound.
        On<Button>(income).onClick.AddListener(income.addCredits);
        income.GetComponent<Button>().onClick.AddListener(sound.playSound);
        var rates = Add<dRateCredits>("rates", canvas);
        rates.ct = Label("credits", canvas);
        rates.dc = Label("creditsPerSecond", canvas);
        Add<d_master_att>("fleet", canvas).t_att = Label("attack", canvas);
        var axis = Make("axis", canvas);
        var flagship = Add<rotate_around_axis>("flagship", canvas);
        // Both fields point at the one empty axis object, and the flagship starts 2 units above
        // it.
        flagship.axis = flagship.revObj = axis;
        flagship.transform.position = new Vector3(0, 2, 0);

        // the multipanel with its five panels: 0 items, 1 ships, 2 planets, 3 shipments, 4 research
        var multipanel = Make("multipanel", canvas);
        var names = new[] { "items", "ships", "planets", "shipments", "research" };
        var headers = new[] { "BUILDING", "FLEET", "PLANETS", "SHIPMENTS", "RESEARCH" };
        // Panel order follows names, so tab i opens panels[i] and shows headers[i]; glob.panels
        // receives this same array.
        var panels = names.Select(name => Make(name + "Panel", multipanel)).ToArray();
        glob.panels = panels;
        var header = Label("header", multipanel);
        // Each tab object carries its Button, panelIndexer and show_panel. Only setIndex is
        // registered as a click listener here; show_panel receives the button, the shared header
        // label and its panel.
        for (int i = 0; i < 5; i++)
        {
            var tab = On<panelIndexer>(Button(names[i], multipanel));
            tab.index = i;
            tab.GetComponent<Button>().onClick.AddListener(tab.setIndex);
            var show = On<show_panel>(tab);
            show.panel = panels[i];
            show.button = tab.GetComponent<Button>();
            show.headerText = header;
            show.panelName = headers[i];
        }
        Add<dCredits>("wallet", multipanel).tOut = Label("panelCredits", multipanel);

        // the description boxes, outside the multipanel, each shown by its info button
        var boxes = new[] { "itemInfo", "shipInfo", "planetInfo" }.Select(name => Make(name, canvas, false)).ToArray();
        var descriptions = Add<description_box_display>("descriptions", canvas);
        descriptions.dbox_build = Label("itemDescription", boxes[0]);
        descriptions.dbox_combat = Label("shipDescription", boxes[1]);
        descriptions.dbox_planet = Label("planetDescription", boxes[2]);
        for (int i = 0; i < 3; i++)
        {
            var info = On<showBox>(Button(boxes[i].name, panels[i]));
            info.box = boxes[i];
            info.GetComponent<Button>().onClick.AddListener(info.showBoxFn);
        }
        // The menu object sits on the canvas, outside the multipanel, and holds the same three
        // boxes the info buttons show.
        var menu = Add<multiPanel_manager>("menu", canvas);
        menu.panel = multipanel;
        menu.dcbox0 = boxes[0];
        menu.dcbox1 = boxes[1];
        menu.dcbox2 = boxes[2];
        On<Button>(menu).onClick.AddListener(menu.panelSwitcher);
        var redirect = Add<redirector>("redirector", canvas);
        redirect.multipanel = multipanel;
        // The numbers are panel indices in the order above: 2 is planets and 3 is shipments.
        Button("toPlanets", canvas, () => redirect.redirect(2));
        Button("toShipments", canvas, () => redirect.redirect(3));

        // items: 21 selectors with their icons, the first three at research level 0, then three a level
        var items = panels[0];
        // Integer division sets the level, so item 7 gets 7 / 3 = 2 and item 20 gets 6.
        for (int i = 0; i < 21; i++)
        {
            var select = On<selectItem>(Button("item" + i, items));
            On<itemIndex>(select).itemIndexNum = i;
            On<Image>(select);
            select.GetComponent<Button>().onClick.AddListener(select.itemSelected);
            // The icon is a child of its selector button, so it is active only while that button
            // is.
            var icon = Add<lock_unlocker>("item" + i + "Icon", select.gameObject);
            icon.itemIdx = i;
            icon.reqRchLVL = i / 3;
            On<Image>(icon);
        }
        var item = Add<displayItem>("itemDisplay", items);
        item.nameBox = Label("itemName", items);
        item.unitBox = Label("itemUnits", items);
        item.buyPriceBox = Label("itemPrice", items);
        item.incrBox = Label("itemIncome", items);
        var buy = On<buyItem>(Button("buy", items));
        var burst = On<particleBurst>(buy);
        // Buying reuses the tap's particle system, and listener order runs clickBuyItem before
        // Burst.
        burst.system = income.system;
        buy.GetComponent<Button>().onClick.AddListener(buy.clickBuyItem);
        buy.GetComponent<Button>().onClick.AddListener(burst.Burst);
        // The guard's button, BUY label and image all belong to the buy object itself.
        var buyGuard = On<autoDisableBuyButton>(buy);
        buyGuard.button = buy.GetComponent<Button>();
        buyGuard.text = Label("buyLabel", buy.gameObject, "BUY");
        buyGuard.icon = On<Image>(buy);

        // ships: 10 selectors with their icons, two a tier
        var ships = panels[1];
        // The tier comes from integer division: ship 7 gets 7 / 2 = 3.
        for (int i = 0; i < 10; i++)
        {
            var select = On<selected_battle>(Button("ship" + i, ships));
            select.selfcombatIdx = i;
            On<Image>(select);
            select.GetComponent<Button>().onClick.AddListener(select.setIdx);
            var icon = Add<ship_unlocker>("ship" + i + "Icon", select.gameObject);
            icon.tier = i / 2;
            icon.index = i;
            icon.silhouette = new Sprite();
            icon.unlocked = new Sprite();
            On<Image>(icon);
        }
        var shipView = Add<dAttack>("shipDisplay", ships);
        shipView.dName = Label("shipName", ships);
        shipView.dUnits = Label("shipUnits", ships);
        shipView.dPrice = Label("shipPrice", ships);
        shipView.dAttackLv = Label("shipAttack", ships);
        var buyShip = On<buyAtt>(Button("buyShip", ships));
        buyShip.multiplier = 1.15f;
        buyShip.GetComponent<Button>().onClick.AddListener(buyShip.buyAttack);
        var shipGuard = On<autoDisableAttBuy>(buyShip);
        shipGuard.button = buyShip.GetComponent<Button>();
        shipGuard.text = Label("buyShipLabel", buyShip.gameObject, "BUY");
        shipGuard.icon = On<Image>(buyShip);

        // planets: 10 to view, the view with its bombard button, and the combat that attacks the target
        var planets = panels[2];
        var planetView = Add<dPlanet>("planetView", planets);
        // The array is sized before the loop, and slot i receives the Image on planet button i,
        // whose highlight is a child of that button.
        planetView.indicator = new Image[10];
        for (int i = 0; i < 10; i++)
        {
            var planet = On<setPlanetIndex>(Button("planet" + i, planets));
            planet.PlanetIndexLocal = i;
            planet.highlight = Make("planet" + i + "Highlight", planet.gameObject);
            planet.GetComponent<Button>().onClick.AddListener(planet.setter);
            planetView.indicator[i] = On<Image>(planet);
        }
        planetView.t_name = Label("planetName", planets);
        planetView.t_status = Label("planetStatus", planets);
        planetView.t_def = Label("planetDefence", planets);
        planetView.t_nbombs = Label("bombs", planets);
        planetView.hpBar = Add<Image>("planetHpBar", planets);
        var combat = Add<combat_control>("combat", canvas);
        combat.manager = manager;
        // The bombard button lies on the planets panel but calls a component on the canvas; the
        // created Button is also stored in planetView.bombard.
        planetView.bombard = Button("bombard", planets, combat.bombard);
        // The conquered panel starts inactive, and its close button is its own child.
        // closeConquered is therefore on screen only while the panel is shown, and it hands
        // showBox its own parent.
        var conquered = Make("conquered", canvas, false);
        combat.displayPanel = conquered;
        combat.tplanetName = Label("conqueredPlanet", conquered);
        combat.tct = Label("conqueredCredits", conquered);
        combat.tbmb = Label("conqueredBombs", conquered);
        combat.tcpt = Label("conqueredCreditsPerTap", conquered);
        combat.tunlock = Label("conqueredUnlocks", conquered);
        var close = On<showBox>(Button("closeConquered", conquered));
        close.box = conquered;
        close.GetComponent<Button>().onClick.AddListener(close.showBoxFn);
        var planetSprite = Add<SpriteRenderer>("planetSprite", planets);
        Add<planetSwitcher>("planetSwitcher", planets).planet = planetSprite.gameObject;
        On<rotate>(planetSprite).velAng = 10f;
        // Eight objects, fog0 to fog7, are made under the planets panel.
        Add<c_fogofWar>("fogOfWar", planets).fillVolumes = Enumerable.Range(0, 8).Select(i => Make("fog" + i, planets)).ToArray();
        Add<status_indicator>("target", canvas).indicator = Add<Image>("targetIndicator", canvas);

        // shipments: the three kinds, their bars on the panel and on the main screen, and the send button
        var panel = panels[3];
        // The bars named with ScreenBar go on the canvas, so they stay visible outside the
        // shipments panel. The show command prints every active Image whose name ends in Bar,
        // which covers both sets of bars.
        ship.b_item = Label("buildItem", panel);
        ship.b_progressDiv = Label("buildProgress", panel);
        ship.b_reward = Label("buildReward", panel);
        ship.b_icon = Add<Image>("buildIcon", panel);
        ship.b_progressBar = Add<Image>("buildBar", panel);
        ship.b_progressBar_ext = Add<Image>("buildScreenBar", canvas);
        ship.r_item = Label("earnGoal", panel);
        ship.r_progressDiv = Label("earnProgress", panel);
        ship.r_reward = Label("earnReward", panel);
        ship.r_icon = Add<Image>("earnIcon", panel);
        ship.r_progressBar = Add<Image>("earnBar", panel);
        ship.r_progressBar_ext = Add<Image>("earnScreenBar", canvas);
        ship.c_item = Label("combatGoal", panel);
        ship.c_progressDiv = Label("combatProgress", panel);
        ship.c_reward = Label("combatReward", panel);
        ship.c_progressBar = Add<Image>("combatBar", panel);
        ship.c_progressBar_ext = Add<Image>("combatScreenBar", canvas);
        ship.c_r_build = Label("rewardCredits", panel);
        ship.c_r_rse = Label("rewardItems", panel);
        ship.c_r_rseIcon = Add<Image>("rewardItemIcon", panel);
        ship.c_r_dmg = Label("rewardBombardments", panel);
        ship.button_sendShipment = Button("send", panel, ship.sendShipment);
        ship.shipmentReadySound = new AudioClip();
        ship.soundPlayer = Add<AudioSource>("speaker", canvas);
        // The three ready labels are stored as GameObjects, and the loop below hides each one.
        ship.indicators = new[] { "build", "earn", "combat" }.Select(name => Label(name + "Ready", canvas, name + " shipment ready").gameObject).ToArray();
        foreach (var indicator in ship.indicators) indicator.SetActive(false);

        // research: 6 entries to view, and the progress of the current one
        var research = panels[4];
        // Each research entry's Button, research_index, highlighting and Image share one object;
        // borderBox is that same Image.
        for (int i = 0; i < 6; i++)
        {
            var entry = On<research_index>(Button("research" + i, research));
            entry.rchVIndex = i;
            entry.GetComponent<Button>().onClick.AddListener(entry.setResearchCurrent);
            var highlight = On<researchUnlockHighlighting>(entry);
            highlight.researchIndex = i;
            highlight.borderBox = On<Image>(entry);
        }
        var progress = Add<rseProgress>("researchProgress", canvas);
        progress.rchName = Label("researchName", research);
        progress.progressBar = Add<Image>("researchBar", research);
        progress.sound = new AudioClip();
        // Research progress plays through the same AudioSource as the shipments.
        progress.source = ship.soundPlayer;
        // The banner starts inactive and holds a fixed label plus one for the research name.
        progress.banner = Make("researchBanner", canvas, false);
        Label("researchComplete", progress.banner, "RESEARCH COMPLETE");
        progress.t_rchNameBanner = Label("researchBannerName", progress.banner);

        // stats, cheats, the settings with the scene buttons and the privacy policy
        var statsBox = Make("statsBox", canvas, false);
        Add<stat_display>("statsDisplay", statsBox).tbox = Label("statsText", statsBox);
        var stats = On<showBox>(Button("stats", canvas));
        stats.box = statsBox;
        stats.GetComponent<Button>().onClick.AddListener(stats.showBoxFn);
        var cheat = Add<cheats>("cheats", canvas);
        Button("cheat", canvas, cheat.cheat);
        // The scene and privacy buttons are children of the inactive settings menu, so Click
        // refuses them until that menu is active.
        var settings = Make("settingsMenu", canvas, false);
        var toggle = On<show_button>(Button("settings", canvas));
        toggle.buttonSlave = settings;
        toggle.button = toggle.GetComponent<Button>();
        var scenes = Add<sceneSwitch>("scenes", settings);
        Button("main", settings, scenes.advancetoMain);
        Button("tutorial", settings, scenes.advancetoTutorial);
        Button("title", settings, scenes.advancetoTitle);
        Button("quit", settings, scenes.quitGame);
        // The privacyPolicy component is created inline, and its open method becomes the button's
        // only listener.
        Button("privacy", settings, Add<privacyPolicy>("privacyPolicy", settings).open);

        // the background: parallax, a pulsing laser, a spinning moon and a random planet
        var background = Add<Renderer>("background", canvas);
        On<parallax_mvt>(background).xSpeed = 0.01f;
        var laser = Add<laser_opac_pingp>("laserPulse", canvas);
        laser.laser = Add<Renderer>("laser", canvas).gameObject;
        laser.timePeriod = 2f;
        var moon = Add<rotate1>("moon", canvas);
        moon.axis = 1;
        moon.velAng = 20f;
        var random = Add<randomPlanetSwitcher>("randomPlanet", canvas);
        random.body = Add<Image>("randomPlanetBody", canvas);
        random.bodies = Sprites(9);

        // Loading happens after the whole hierarchy is built. It sets the active scene to main and
        // raises sceneLoaded, which Program prints; the objects built above remain in place.
        SceneManager.LoadScene("main");
    }

    // presses a button as a player's hand does, once the last frame's screen is up to date; says why when it can't
    public static string Click(string name)
    {
        // Program also runs at least one frame after each command, so a click spans at least two
        // frames.
        Engine.Frame(step);
        // Passing true includes inactive objects, so an inactive button is reported as off screen
        // rather than missing. Every button name created in Load is distinct, so the first match
        // is the only one.
        var button = UnityEngine.Object.FindObjectsOfType<Button>(true).FirstOrDefault(b => b.name == name);
        if (button == null) return "no button " + name;
        // The checks run in order: a missing button, then one off screen, then one disabled. Only
        // the first failing reason is returned.
        if (!button.gameObject.activeInHierarchy) return name + " is not on screen";
        if (!button.interactable) return name + " is disabled";
        // A throwing listener is logged and the click still counts. Because Invoke loops over its
        // listeners in order, any listeners after the failing one do not run.
        try
        {
            button.onClick.Invoke();
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        // Null means the press went through, and Program then prints nothing.
        return null;
    }
}
