/*
 * Checks single rules that the jobs rest on: dNum's names for number ranges, the planet view's
 * colours and texts for each status, and a save file cut down to nine planets and ships that must
 * still load.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

#pragma warning disable SYSLIB0011 // globVar's save file is BinaryFormatter's

// the rules that the jobs rest on
public class RuleTests : Play
{
    [Theory]
    [InlineData(999999, "999,999")]
    [InlineData(1000000, "1 million")]
    [InlineData(1234567890, "1.23 billion")]
    [InlineData(1e12, "1 trillion")]
    [InlineData(1e15, "1 quadrillion")]
    [InlineData(1e18, "1 quintillion")]
    [InlineData(1e21, "1 sexillion")]
    [InlineData(1e24, "1 septillion")]
    [InlineData(1e27, "1 octillion")]
    [InlineData(1e30, "1 nonillion")]
    [InlineData(5e33, "5 decillion")]
    public void dNum_names_each_range_from_its_lower_edge(double number, string shown)
    {
        // Each case is the lowest number of its range, so the name must change exactly there:
        // 999,999 still gets commas, while 1,000,000 is already 1 million.
        Assert.Equal(shown, glob.dNum(number));
    }

    [Fact]
    public void Planet_view_colours_and_texts_follow_the_planets_status()
    {
        Click("planets");
        Click("planet0");
        Assert.Equal("Lacuna-86", Shown("planetName"));
        Assert.Equal("Home Base", Shown("planetStatus"));
        Assert.Equal((Color)new Color32(255, 204, 0, 255), Find<Image>("planet0").color);

        Click("planet1");
        Assert.Equal("Hostile", Shown("planetStatus"));
        Assert.Equal("100%", Shown("planetDefence"));
        Assert.Equal((Color)new Color32(255, 0, 0, 255), Find<Image>("planet1").color);

        // Half the defence left shows 50% and darkens the red to 127 with an alpha of 205.
        glob.planetDisplay[1, 2] = "500";
        Engine.Frame(MainScene.step);
        Assert.Equal("50%", Shown("planetDefence"));
        Assert.Equal((Color)new Color32(127, 0, 0, 205), Find<Image>("planet1").color);

        glob.planetDisplay[1, 1] = "Liberated";
        Engine.Frame(MainScene.step);
        Assert.Equal((Color)new Color32(102, 204, 255, 255), Find<Image>("planet1").color);
    }

    [Fact]
    public void A_save_that_holds_nine_planets_and_ships_still_loads_whole()
    {
        glob.planetDisplay[8, 2] = "500";
        glob.rchDisplay[0, 2] = "true";
        Key(KeyCode.S);
        // Key S has just saved; the file is read back with BinaryFormatter, the four arrays are
        // cut to nine entries and the file is rewritten, and the live values are then changed so
        // that key L must restore them from the short save.
        string path = Application.persistentDataPath + "/playerInfo.dat";
        var formatter = new BinaryFormatter();
        object data;
        using (var file = File.OpenRead(path)) data = formatter.Deserialize(file);
        foreach (var name in new[] { "psw", "pcw", "apw", "auw" })
        {
            var field = data.GetType().GetField(name);
            field.SetValue(data, ((string[])field.GetValue(data))[..9]);
        }
        using (var file = File.Create(path)) formatter.Serialize(file, data);
        glob.planetDisplay[8, 2] = "300000000";
        glob.rchDisplay[0, 2] = "false";

        Key(KeyCode.L);

        Assert.Equal("500", glob.planetDisplay[8, 2]);
        Assert.Equal("true", glob.rchDisplay[0, 2]);
    }
}
