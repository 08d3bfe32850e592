/*
 * Builds the game's scenes in code. Register gives Engine one builder each for Intro, Camp and
 * Run, and Engine runs that builder on each load of the scene. Intro creates DataManager with the
 * starting profile, the ad object, the options and an animator that fires LoadScene after 3
 * seconds. Camp and Run create the manager scripts and wire their fields in two ways: by name
 * through reflection, or through Widgets, which gives every field still null a widget named after
 * the field. Then they bind the button listeners. Run also registers the boss car as a resource
 * prefab, and Make creates every object of all three scenes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The three scenes of the game, built in code as their Inspector would hold them, and the boss prefab.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each character is an inactive child of Player with this name, and each weapon is a child of
    /// the character's hand with this name.
    /// </summary>
    public static readonly string[] Characters = { "Fox", "Two", "Red" };
    public static readonly string[] Weapons = { "Gun", "Smg", "Shotgun", "Rifle" };
    /// <summary>
    /// Path walks this from the character, reusing the Bip001, Pelvis and Spine objects that Run
    /// makes and creating the rest of the chain.
    /// </summary>
    public const string Hand = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand";

    public static void Register()
    {
        // These names are the ones Engine.Load accepts; Load of any other name prints a message
        // and changes nothing.
        Engine.RegisterScene("Intro", Intro);
        Engine.RegisterScene("Camp", Camp);
        Engine.RegisterScene("Run", Run);
    }

    static void Intro()
    {
        GameObject data = Make("DataManager");
        DataManager dm = data.AddComponent<DataManager>();
        // The starting profile, as DataManager.Reset writes it; Load keeps it while there is no save.
        dm.contractLevel = 1;
        dm.contractCrate = 50;
        dm.contractZombi = 25;
        dm.contractSoldier = 10;
        dm.reportCrateGoal = 500;
        dm.reportZombiGoal = 250;
        dm.reportSoldierGoal = 100;
        dm.reportToolboxGoal = 300;
        dm.reportCharacterCurrent = "Fox";
        dm.reportWeaponboxGoal = 300;
        dm.reportWeaponCurrent = "Gun";
        dm.marketWaterPrize = 500;
        dm.marketBoxPrize = 1000;
        dm.marketMedikitPrize = 2000;
        // The chained assignment gives all three timers 10, and the next line gives all three
        // prizes 500.
        dm.marketBackpackTimer = dm.marketAmmoboxTimer = dm.marketEnergydrinkTimer = 10;
        dm.marketBackpackPrize = dm.marketAmmoboxPrize = dm.marketEnergydrinkPrize = 500;
        dm.music = true;
        dm.volume = 1;
        // Make returns the new child, so the ad script sits on a child of DataManager.
        Make("AdmobRewardedVideo", data).AddComponent<AdMobRewardedVideo>().adUnitId = "rewarded-video-test-unit";
        Make("Options").AddComponent<OptionsStartGame>();
        GameObject intro = Make("Intro");
        intro.AddComponent<IntroLoadScene>();
        // The Animator fires LoadScene 3 seconds into its entry state, on the scripts of the Intro
        // object, where IntroLoadScene sits.
        intro.AddComponent<Animator>().AddEvent("entry", 3f, "LoadScene");
    }

    static void Camp()
    {
        GameObject camp = Make("CampManager");
        CampManager cm = camp.AddComponent<CampManager>();
        // Made before Widgets runs, since Widgets puts every field starting with "market" under
        // this window.
        cm.marketWindow = Make("marketWindow", camp);
        cm.boxWindow = Make("boxWindow", camp, false);
        // The box window is itself the close button, and it starts locked.
        Button closeBox = Bind(cm.boxWindow.AddComponent<Button>(), cm.CloseBox);
        closeBox.interactable = false;
        cm.boxTitle = Make("boxTitle", cm.boxWindow, false);
        cm.boxIcon = Make("boxIcon", cm.boxWindow, false);
        cm.boxIcon.AddComponent<Image>();
        cm.boxNb = Make("boxNb", cm.boxWindow, false);
        cm.boxNb.AddComponent<Text>();
        // Closable stores each window in the CampManager field of the same name, so every name
        // here must be a public field of CampManager.
        foreach (string window in new[] { "reportWindowTwoUnlock", "reportWindowRedUnlock", "reportWindowSmgUnlock", "reportWindowShotgunUnlock", "reportWindowRifleUnlock", "adFailedWindowPanel" })
            Closable(cm, window, camp);
        foreach (string hidden in new[] { "characterTwo", "characterRed", "weaponSmg", "weaponShotgun", "weaponRifle" })
            typeof(CampManager).GetField(hidden).SetValue(cm, Make(hidden, camp, false));
        cm.adRequestWindowPanel = Closable(cm, "adRequestWindowPanel", camp);
        // The path AdRequestWindow/ShowAd under the request panel is the one that
        // AdMobRewardedVideo.ShowAd finds with transform.Find to lock the button.
        Bind(Make("ShowAd", Make("AdRequestWindow", cm.adRequestWindowPanel)).AddComponent<Button>(), cm.ShowAd);
        cm.adRewardWindowPanel = Make("adRewardWindowPanel", camp, false);
        Bind(Make("TakeAdReward", cm.adRewardWindowPanel).AddComponent<Button>(), cm.TakeAdReward);
        // Widgets fills only fields that are still null, so it must run after the explicit wiring
        // above. For example, marketWaterBuyButton becomes
        // CampManager/marketWindow/marketWaterBuyButton, while contractValid1 goes directly under
        // CampManager.
        Widgets(cm, field => field.StartsWith("market") ? cm.marketWindow : camp);

        // The keys are the buttons that Widgets has just created, so this must follow Widgets, as
        // a null key would throw. With the indexer syntax, a button listed twice would keep only
        // the last handler.
        var handlers = new Dictionary<Button, UnityAction>
        {
            [cm.contractValid1] = cm.ContractReward,
            [cm.reportCrateRewardButton] = cm.ReportCrateReward,
            [cm.reportZombiRewardButton] = cm.ReportZombiReward,
            [cm.reportSoldierRewardButton] = cm.ReportSoldierReward,
            [cm.reportTwoButton] = cm.ReportTwoButton,
            [cm.reportRedButton] = cm.ReportRedButton,
            [cm.reportSmgButton] = cm.ReportSmgButton,
            [cm.reportShotgunButton] = cm.ReportShotgunButton,
            [cm.reportRifleButton] = cm.ReportRifleButton,
            [cm.marketWaterBuyButton] = cm.MarketWaterBuyButton,
            [cm.marketBoxBuyButton] = cm.MarketBoxBuyButton,
            [cm.marketMedikitBuyButton] = cm.MarketMedikitBuyButton,
            [cm.marketOpenBoxButton] = cm.OpenBoxButton,
            [cm.marketBackpackUpgradeButton] = cm.MarketBackpackUpgradeButton,
            [cm.marketAmmoboxUpgradeButton] = cm.MarketAmmoboxUpgradeButton,
            [cm.marketEnergydrinkUpgradeButton] = cm.MarketEnergydrinkUpgradeButton,
            [cm.music] = cm.MusicButton,
        };
        foreach (var pair in handlers) Bind(pair.Key, pair.Value);
        // These buttons are not fields of CampManager, so they exist only by name, which is how a
        // tap finds them.
        Bind(Make("ReportFoxButton", camp).AddComponent<Button>(), cm.ReportFoxButton);
        Bind(Make("ReportGunButton", camp).AddComponent<Button>(), cm.ReportGunButton);
        Bind(Make("OpenAdRequestWindowPanel", camp).AddComponent<Button>(), cm.OpenAdRequestWindowPanel);
        Bind(Make("ResetData", camp).AddComponent<Button>(), cm.ResetData);
        Bind(Make("LaunchRun", camp).AddComponent<Button>(), cm.LaunchRun);
        // The new slider value is dropped; VolumeButton takes no argument.
        cm.volume.onValueChanged.AddListener(value => cm.VolumeButton());
    }

    static void Run()
    {
        GameObject gmObject = Make("GameManager");
        GameManager gm = gmObject.AddComponent<GameManager>();
        // Fields that point at the object itself are set explicitly, as an Inspector reference
        // would be.
        gm.gameManager = gm;
        HudManager hud = Make("HudManager").AddComponent<HudManager>();
        // Player starts at x = 2, and the other positions below are world positions laid around
        // it.
        GameObject player = Make("Player", null, true, "Player", 8, new Vector3(2, 0, 0));
        player.AddComponent<AudioSource>();
        player.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
        PlayerManager pm = player.AddComponent<PlayerManager>();
        RoadManager rm = Make("RoadManager").AddComponent<RoadManager>();
        ObstacleManager om = Make("ObstacleManager").AddComponent<ObstacleManager>();
        // The spawn point is a child of ObstacleManager, 100 units ahead along z.
        om.spawn = Make("Spawn", om.gameObject, true, null, 0, new Vector3(0, 0, 100)).transform;
        ControlManager control = Make("ControlManager").AddComponent<ControlManager>();
        Make("FxManager").AddComponent<AudioSource>();
        GameObject music = Make("Music", null, false);
        music.AddComponent<AudioSource>();
        // Make sets the world position after parenting, so the camera at (2, 3, -5) sits 3 up and
        // 5 behind a player at (2, 0, 0).
        GameObject camera = Make("Main Camera", player, true, null, 0, new Vector3(2, 3, -5));
        GameObject fade = Make("Fade");
        fade.AddComponent<Animator>();
        GameObject helicopter = Make("Helicopter", null, true, null, 0, new Vector3(-14, 12, 20));
        helicopter.transform.rotation = Quaternion.Euler(0, -90, 0);
        helicopter.AddComponent<Helicopter>();
        Make("Propeller", helicopter).AddComponent<Propeller>();
        // A trigger strip 30 wide at z = -10, behind the player, for DestroyObstacle on the same
        // object.
        GameObject cleaner = Make("DestroyObstacle", player, true, null, 0, new Vector3(2, 1, -10));
        BoxCollider cleanerBox = cleaner.AddComponent<BoxCollider>();
        cleanerBox.isTrigger = true;
        cleanerBox.size = new Vector3(30, 2, 1);
        cleaner.AddComponent<DestroyObstacle>();

        foreach (string name in Characters)
        {
            GameObject character = Make(name, player, false);
            Animator animator = character.AddComponent<Animator>();
            // The entry state fires Reload1, Reload2 and ReadyToStart at 0.3, 0.6 and 0.9 seconds.
            animator.AddEvent("entry", 0.3f, "Reload1");
            animator.AddEvent("entry", 0.6f, "Reload2");
            animator.AddEvent("entry", 0.9f, "ReadyToStart");
            character.AddComponent<PlayerAnim>().gameManager = gm;
            // Pelvis and Spine are made here under Bip001 so that Path below finds them, and
            // BackPack hangs under the Spine.
            GameObject pelvis = Make("Bip001 Pelvis", Make("Bip001", character), true, null, 0, new Vector3(2, 1, 0));
            Make("BackPack", Make("Bip001 Spine", pelvis), false);
            GameObject hand = Path(character, Hand);
            foreach (string weapon in Weapons)
            {
                GameObject w = Make(weapon, hand, false);
                // Both effect holders have an inactive child named "Fx", so a lookup of "Fx" by
                // bare name finds the first one in hierarchy order.
                Make("Fx", Make("WeaponFx", w), false);
                Make("Fx", Make("WeaponFxUp", w), false);
            }
            Make("EnergyDrinkAura", character, false);
        }
        Make("BulletSpawn", player, true, null, 0, new Vector3(2, 1, 0.6f));
        pm.footStep = Make("FootStep", player, false);
        pm.footStep.AddComponent<AudioSource>();
        pm.playerManager = pm;
        pm.self = player;
        pm.hudManager = hud;
        pm.roadManager = rm;
        pm.camera = camera;
        pm.controlManager = control;

        gm.hudManager = hud;
        gm.playerManager = pm;
        gm.roadManager = rm;
        gm.obstacleManager = om;
        gm.musicManager = music;
        gm.camera = camera;
        gm.fade = fade;

        GameObject hudObject = hud.gameObject;
        hud.playerManager = pm;
        // The HUD panels start hidden; the tutorial panel's buttons are bound to HudManager and
        // GameManager.
        hud.tutorialWindow = Make("tutorialWindow", hudObject, false);
        hud.tutorialShowValid = Make("tutorialShowValid", hud.tutorialWindow, false);
        Bind(Make("TutorialOff", hud.tutorialWindow).AddComponent<Button>(), hud.TutorialOff);
        Bind(Make("TutorialMessage", hud.tutorialWindow).AddComponent<Button>(), gm.TutorialMessage);
        hud.notification = Make("notification", hudObject, false);
        hud.notification.AddComponent<Animator>();
        hud.notificationIcon = Make("notificationIcon", hud.notification).AddComponent<Image>();
        hud.notificationText = Make("notificationText", hud.notification).AddComponent<Text>();
        hud.reviveButton = Make("reviveButton", hudObject, false);
        Bind(hud.reviveButton.AddComponent<Button>(), gm.Revive);
        hud.reviveTimer = Make("reviveTimer", hud.reviveButton).AddComponent<Text>();
        hud.continueButton = Make("continueButton", hudObject, false);
        Bind(hud.continueButton.AddComponent<Button>(), hud.Continue);
        hud.backPackUI = Make("backPackUI", hudObject, false);
        hud.backPackBar = Make("backPackBar", hud.backPackUI).AddComponent<Slider>();
        hud.ammoBoxUI = Make("ammoBoxUI", hudObject, false);
        hud.ammoBoxBar = Make("ammoBoxBar", hud.ammoBoxUI).AddComponent<Slider>();
        hud.energyDrinkUI = Make("energyDrinkUI", hudObject, false);
        hud.energyDrinkBar = Make("energyDrinkBar", hud.energyDrinkUI).AddComponent<Slider>();
        hud.water = Make("water", hudObject, false);
        hud.waterButton = Bind(Make("waterButton", hud.water).AddComponent<Button>(), hud.WaterUse);
        // The water button starts locked.
        hud.waterButton.interactable = false;
        hud.waterIcon = Make("waterIcon", hud.water).AddComponent<Image>();
        hud.waterUI = Make("waterUI", hudObject, false);
        hud.waterBar = Make("waterBar", hud.waterUI).AddComponent<Slider>();
        // Every HUD field still null is given a widget directly under HudManager. The texts set on
        // the next line exist only after this call.
        Widgets(hud, field => hudObject);
        hud.playerScoreText.text = hud.playerCrateText.text = "0";
        Bind(Make("LeftButton", hudObject).AddComponent<Button>(), pm.LeftButton);
        Bind(Make("RightButton", hudObject).AddComponent<Button>(), pm.RightButton);
        Bind(Make("JumpButton", hudObject).AddComponent<Button>(), pm.JumpButton);
        Bind(Make("SlideButton", hudObject).AddComponent<Button>(), pm.SlideButton);
        Bind(Make("AttackButton", hudObject).AddComponent<Button>(), pm.AttackButton);

        rm.roadStart = Make("RoadStart", rm.gameObject);
        // Builds five inactive road pieces, road_1 to road_5. Each has an active child tagged Road
        // with a box 30 wide at height 8. Each piece is stored by reflection in the RoadManager
        // field of the same name.
        for (int i = 1; i <= 5; i++)
        {
            GameObject road = Make("road_" + i, null, false);
            BoxCollider box = Make("Road", road, true, "Road").AddComponent<BoxCollider>();
            box.center = new Vector3(0, 8, 0);
            box.size = new Vector3(30, 1, 1);
            typeof(RoadManager).GetField("road_" + i).SetValue(rm, road);
        }

        // RegisterResource takes the car out of the scene as a prefab. Each build of Run makes a
        // new car and overwrites the asset at this path.
        Engine.RegisterResource("Game/Obstacle/Boss/CarBoss", CarBoss());
    }

    /// <summary>The boss car: armour, StartBoss switch, the boss with its hands and explosives, gun and tyres.</summary>
    static GameObject CarBoss()
    {
        GameObject car = Make("CarBoss");
        car.AddComponent<AudioSource>();
        CarBoss cb = car.AddComponent<CarBoss>();
        // Armour and life both start at 5.
        cb.armor = 5;
        cb.life = 5;
        cb.armorObject = Make("Armor", car, true, "CarTank", 9);
        BoxCollider armor = cb.armorObject.AddComponent<BoxCollider>();
        armor.center = new Vector3(0, 1, 0);
        armor.size = new Vector3(3, 2, 5);
        // The armour's collider starts disabled.
        armor.enabled = false;
        cb.armorObject.AddComponent<Renderer>();
        // The StartBoss strip lies 12 units back from the car's origin along z, 30 wide like the
        // other strips.
        cb.startBossObject = Make("StartBoss", car, true, "StartBoss", 0, new Vector3(0, 0, -12));
        BoxCollider start = cb.startBossObject.AddComponent<BoxCollider>();
        start.center = new Vector3(0, 1, 0);
        start.size = new Vector3(30, 2, 1);
        cb.boss = Make("Boss", car, true, null, 0, new Vector3(0, 2, 0));
        cb.boss.AddComponent<AudioSource>();
        Animator animator = cb.boss.AddComponent<Animator>();
        // The Launch state fires TakeExplosive and then LaunchExplosive, 0.3 seconds apart.
        animator.AddEvent("Launch", 0.3f, "TakeExplosive");
        animator.AddEvent("Launch", 0.6f, "LaunchExplosive");
        BossManager bm = cb.boss.AddComponent<BossManager>();
        bm.carBoss = car;
        bm.hand1 = Make("Hand1", cb.boss, true, null, 0, new Vector3(-0.5f, 3, 0));
        bm.hand2 = Make("Hand2", cb.boss, true, null, 0, new Vector3(0.5f, 3, 0));
        // The explosives are made as tagged roots and taken out of the scene at once, so they stay
        // prefabs and are not children of the boss.
        bm.explosive1 = Engine.Prefab(Make("Explosive1", null, true, "BossExplosive1"));
        bm.explosive2 = Engine.Prefab(Make("Explosive2", null, true, "BossExplosive2"));
        cb.weaponFxPos = Make("WeaponFxPos", car, true, null, 0, new Vector3(0, 1, -2.5f));
        cb.weaponFx = Engine.Prefab(Make("WeaponFx"));
        cb.bullet = Engine.Prefab(Bullet());
        cb.engine = Make("Engine", car, false);
        cb.Tyre1 = Make("Tyre1", car);
        cb.Tyre2 = Make("Tyre2", car);
        return car;
    }

    /// <summary>A bullet that flies along its forward axis and kills the runner it meets.</summary>
    public static GameObject Bullet()
    {
        // Public so the same bullet can be built elsewhere; the tag marks it as a soldier's
        // bullet.
        GameObject bullet = Make("Bullet", null, true, "SoldierBullet");
        bullet.AddComponent<SoldierBullet>();
        bullet.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.5f, 0.5f);
        return bullet;
    }

    /// <summary>
    /// Gives each unset UI field of a manager its own widget named after the field, under the parent given for that name.
    /// </summary>
    static void Widgets(MonoBehaviour manager, Func<string, GameObject> parentOf)
    {
        // GetFields gives only public fields, so private fields are never filled.
        foreach (FieldInfo field in manager.GetType().GetFields())
        {
            // Wired fields are skipped, and so is an int field, since its boxed value is never
            // null. A null string field passes this test but matches none of the types below, so
            // it stays null.
            if (field.GetValue(manager) != null) continue;
            GameObject parent = parentOf(field.Name);
            if (field.FieldType == typeof(GameObject)) field.SetValue(manager, Make(field.Name, parent));
            else if (field.FieldType == typeof(Text)) field.SetValue(manager, Make(field.Name, parent).AddComponent<Text>());
            else if (field.FieldType == typeof(Image)) field.SetValue(manager, Make(field.Name, parent).AddComponent<Image>());
            else if (field.FieldType == typeof(Button)) field.SetValue(manager, Make(field.Name, parent).AddComponent<Button>());
            else if (field.FieldType == typeof(Slider)) field.SetValue(manager, Make(field.Name, parent).AddComponent<Slider>());
        }
    }

    /// <summary>A hidden window of the camp with a Close button that hides it again.</summary>
    static GameObject Closable(CampManager cm, string name, GameObject parent)
    {
        GameObject window = Make(name, parent, false);
        // The lambda captures this window, so each Close button hides only its own window.
        Bind(Make("Close", window).AddComponent<Button>(), () => window.SetActive(false));
        // If the name is not a public field of CampManager, GetField returns null and SetValue
        // throws.
        typeof(CampManager).GetField(name).SetValue(cm, window);
        return window;
    }

    static Button Bind(Button button, UnityAction handler)
    {
        button.onClick.AddListener(handler);
        return button;
    }

    /// <summary>A new object; the position is in the world.</summary>
    public static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = null, int layer = 0, Vector3? position = null)
    {
        var go = new GameObject(name) { layer = layer };
        if (tag != null) go.tag = tag;
        // Passing false keeps the local position at zero under the parent; a world position, if
        // one is given, is then set on the next line.
        if (parent != null) go.transform.SetParent(parent.transform, false);
        if (position.HasValue) go.transform.position = position.Value;
        go.SetActive(active);
        return go;
    }

    static GameObject Path(GameObject from, string path)
    {
        foreach (string part in path.Split('/'))
            from = from.transform.Find(part)?.gameObject ?? Make(part, from);
        return from;
    }
}
