/*
 * Runs into a crate line and three power-ups placed ahead of the runner, and checks scores, crate
 * and box counts, bars and auras as time passes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PickupTests : Play
{
    [Fact]
    public void Pickups_CratesScoreThePowerUpsRunTheirBarsAndCountdowns()
    {
        StartRun();
        float z = Player.transform.position.z;
        // The line parents the crates: a crate that is taken is disabled alone, while the line and
        // the crate off to the side at x 6 stay active.
        GameObject line = Scenes.Make("CrateLine", null, true, "CrateLine", 0, new Vector3(2, 0, z + 3));
        GameObject crate = Place("Crate1", 2, z + 3, 0, line);
        Place("Crate2", 2, z + 5, 0, line);
        GameObject aside = Place("Crate2", 6, z + 5, 0, line);
        Place("BackPack", 2, z + 8);
        Place("Crate1", 2, z + 11, 0, line);
        Place("Crate2", 2, z + 13, 0, line);
        Place("AmmoBox", 2, z + 16);
        Place("EnergyDrink", 2, z + 19);
        Place("Box", 2, z + 22);

        // At the starting speed of 13 the runner covers 5.2 units in 0.4 s, so it reaches only the
        // crates at z + 3 and z + 5.
        Do("wait 0.4");
        Assert.Equal(7, Game.playerRunCrate);
        Assert.Equal("70", Host.Active<Text>("playerScoreText").text);
        Assert.False(crate.activeSelf);
        Assert.True(line.activeSelf && aside.activeSelf);

        Do("wait 1.5");
        Assert.Equal("21", Host.Active<Text>("playerCrateText").text);
        Assert.Equal(70 + 50 + 50 + 100 + 50 + 50 + 50, Game.playerRunScore);
        Assert.Equal(1, Data.marketBox);
        Assert.True(Player.backPack.activeSelf && Game.energyDrinkAura.activeSelf);
        Assert.Equal(10, Host.Active<Slider>("backPackBar").maxValue);
        // The backpack bar's maximum is 10, and all three bars, picked up a little earlier, have
        // counted down to between 8 and 9.9.
        foreach (string bar in new[] { "backPackBar", "ammoBoxBar", "energyDrinkBar" })
            Assert.InRange(Host.Active<Slider>(bar).value, 8, 9.9f);

        // Past ten seconds all three power-ups end, their bars are removed and the backpack and
        // aura are hidden.
        Do("wait 9.7");
        Assert.False(Game.backPackOn || Game.ammoBoxOn || Game.energyDrinkOn);
        Assert.Null(Host.Active<Slider>("backPackBar") ?? Host.Active<Slider>("ammoBoxBar") ?? Host.Active<Slider>("energyDrinkBar"));
        Assert.False(Player.backPack.activeSelf || Game.energyDrinkAura.activeSelf);
    }
}
