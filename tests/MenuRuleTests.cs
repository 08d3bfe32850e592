/*
 * Checks the camp market. Box prizes follow two random rolls, and opened toolboxes and weapon
 * boxes unlock report windows at set counts before turning into crates. Buy buttons lock one crate
 * under their price, and upgrades lock at level five.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuRuleTests : Play
{
    /// <summary>
    /// Crates, water, boxes, toolboxes, weapon boxes and medikits, in the order the tuple items are
    /// read below.
    /// </summary>
    static (int, int, int, int, int, int) Stock(DataManager d) =>
        (d.crate, d.marketWater, d.marketBox, d.reportToolbox, d.reportWeaponbox, d.marketMedikit);

    void OpenBox(int seed)
    {
        // Seeding first makes the box roll repeat for the same seed, and a locked button fails the
        // open.
        UnityEngine.Random.InitState(seed);
        Assert.DoesNotContain("locked", Do("tap marketOpenBoxButton", "wait 0.9", "tap boxWindow"));
    }

    [Fact]
    public void BoxPrize_FollowsTheBandsOfItsTwoRolls()
    {
        Boot();
        Set(d => d.marketBox = 30);
        var seen = new HashSet<string>();
        // Seeds 0-8 give every prize once; the others land on the edges of the bands (50/51, 25/26, 30/31, 70/71, 90/91).
        foreach (int seed in new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 48, 57, 63, 80, 85, 101, 102, 125, 131, 140, 148, 170, 245 })
        {
            UnityEngine.Random.InitState(seed);
            // Redraws the same two rolls the box makes after the seed; Range(1, 101) on ints gives
            // 1 to 100.
            int first = UnityEngine.Random.Range(1, 101), second = UnityEngine.Random.Range(1, 101);
            // A first roll of 50 or less gives crates by the quarter of the second roll, so 60
            // gives 750; above 50, the second roll picks the item, so 60 gives a toolbox.
            string expected = first <= 50
                ? (second <= 25 ? 250 : second <= 50 ? 500 : second <= 75 ? 750 : 1000) + " crates"
                : second <= 30 ? "water" : second <= 50 ? "box" : second <= 70 ? "toolbox" : second <= 90 ? "weapon box" : "medikit";
            var (crate, water, box, toolbox, weaponbox, medikit) = Stock(Data);
            OpenBox(seed);
            var after = Stock(Data);
            string won = after.Item1 > crate ? (after.Item1 - crate) + " crates"
                : after.Item2 > water ? "water" : after.Item4 > toolbox ? "toolbox" : after.Item5 > weaponbox ? "weapon box"
                : after.Item6 > medikit ? "medikit" : after.Item3 == box ? "box" : "nothing";
            Assert.True(expected == won, $"seed {seed} rolled {first}, {second}: expected {expected}, won {won}");
            Assert.Equal(won == "box" ? box : box - 1, after.Item3);
            seen.Add(won);
        }
        // Four crate amounts and five items make nine.
        Assert.Equal(9, seen.Count);
    }

    [Fact]
    public void UnlockThresholds_OpenEachWindowOnceAndAtTheGoalTheBoxTurnsInto750Crates()
    {
        // Seeds whose opening gives a toolbox and a weapon box.
        const int Toolbox = 6, WeaponBox = 0;
        Boot();
        Set(d => { d.marketBox = 20; d.reportToolbox = 149; d.reportWeaponbox = 99; });
        CampManager camp = Camp;
        var windows = new[] { camp.reportWindowTwoUnlock, camp.reportWindowRedUnlock, camp.reportWindowSmgUnlock, camp.reportWindowShotgunUnlock, camp.reportWindowRifleUnlock };
        // Opens one box, names each unlock window it shows and closes them, so the next call sees
        // only new ones.
        string Open(int seed)
        {
            OpenBox(seed);
            string opened = string.Join(",", windows.Where(w => w.activeSelf).Select(w => w.name.Replace("reportWindow", "")));
            foreach (GameObject w in windows.Where(w => w.activeSelf)) Do("tap " + w.name + "/Close");
            return opened;
        }

        // 149 + 1 reaches the toolbox threshold and unlocks the second character; the next toolbox
        // opens nothing.
        Assert.Equal(("TwoUnlock", ""), (Open(Toolbox), Open(Toolbox)));
        Assert.Equal((151, true, true), (Data.reportToolbox, Data.reportTwoValid, camp.characterTwo.activeSelf));
        Set(d => d.reportToolbox = 299);
        Assert.Equal("RedUnlock", Open(Toolbox));
        // Weapon box thresholds are 100, 200 and 300; the toolbox ones are 150 and 300.
        Assert.Equal(("SmgUnlock", ""), (Open(WeaponBox), Open(WeaponBox)));
        Set(d => d.reportWeaponbox = 199);
        Assert.Equal("ShotgunUnlock", Open(WeaponBox));
        Set(d => d.reportWeaponbox = 299);
        Assert.Equal("RifleUnlock", Open(WeaponBox));
        Assert.True(camp.reportRedButton.interactable && camp.reportRifleButton.interactable && camp.weaponRifle.activeSelf);

        int crate = Data.crate;
        Assert.Equal(("", ""), (Open(Toolbox), Open(WeaponBox)));
        // With both counts at 300, each of these prizes becomes 750 crates instead, 1500 for the
        // two, and the counts stay.
        Assert.Equal((crate + 1500, 300, 300), (Data.crate, Data.reportToolbox, Data.reportWeaponbox));
        Assert.Equal("750", camp.boxNb.GetComponent<Text>().text);
    }

    [Fact]
    public void BuyLocks_ReadyAtThePriceAndLockedOneCrateShort()
    {
        Boot();
        foreach (var (button, price) in new[] { ("marketWaterBuyButton", 500), ("marketBoxBuyButton", 1000), ("marketMedikitBuyButton", 2000) })
        {
            // One crate short, the tap is refused; at the price, the buy spends everything and
            // leaves the button off.
            Set(d => d.crate = price - 1);
            Assert.Contains(button + " is locked", Do("tap " + button));
            Set(d => d.crate = price);
            Assert.DoesNotContain("locked", Do("tap " + button));
            Assert.Equal(0, Data.crate);
            Assert.False(Host.Active<Button>(button).interactable, button);
        }
        Assert.Equal((500, 1000, 2000), (Data.marketWaterPrize, Data.marketBoxPrize, Data.marketMedikitPrize));

        OpenBox(7);
        // Seed 7 gives 1000 crates, enough for water and a box but not the 2000 medikit.
        Assert.Equal(1000, Data.crate);
        Assert.True(Host.Active<Button>("marketWaterBuyButton").interactable && Host.Active<Button>("marketBoxBuyButton").interactable);
        Assert.False(Host.Active<Button>("marketMedikitBuyButton").interactable);
    }

    [Fact]
    public void UpgradeLocks_LevelFiveLocksWhateverTheBalanceAndShowsNoPrice()
    {
        Boot();
        foreach (string upgrade in new[] { "Backpack", "Ammobox", "Energydrink" })
        {
            string button = "market" + upgrade + "UpgradeButton";
            Set(d =>
            {
                d.crate = 2499;
                // Reflection needs public DataManager fields with these names; a renamed field
                // makes GetField return null and the test throw.
                typeof(DataManager).GetField("market" + upgrade + "Level").SetValue(d, 4);
                typeof(DataManager).GetField("market" + upgrade + "Prize").SetValue(d, 2500);
            });
            Assert.Contains(button + " is locked", Do("tap " + button));
            Set(d => d.crate = 2500);
            Do("tap " + button);
            Assert.Equal(0, Data.crate);
            // At level 4, 2500 crates upgrade to level 5 and spend all of them.
            Assert.Equal(5, typeof(DataManager).GetField("market" + upgrade + "Level").GetValue(Data));

            Set(d => d.crate = 1000000);
            // At level 5, the tap is refused whatever the balance, and the price shows a dash.
            Assert.Contains(button + " is locked", Do("tap " + button));
            Assert.Equal("-", Host.Active<Text>("market" + upgrade + "Prize").text);
            for (int star = 1; star <= 5; star++)
                Assert.Equal(255, ((Image)typeof(CampManager).GetField("market" + upgrade + "Star" + star).GetValue(Camp)).color.r);
        }
        // The refused taps spend nothing.
        Assert.Equal(1000000, Data.crate);
    }
}
