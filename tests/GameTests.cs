using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game as a new player through the host: its scene builders, frames of 0.1 s and commands.
public class GameTests : IDisposable
{
    /// <summary>
    /// Collects everything the host writes to the console: the ads, analytics and open-URL lines
    /// the tests look for, and any error reports that Dispose checks.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// Holds the real console writer so that Dispose can put it back after each test.
    /// </summary>
    readonly TextWriter console = Console.Out;

    public GameTests()
    {
        // Sets every static field in the game's assembly, except readonly and const ones, back to
        // its default value (zero, false or null), so no state from an earlier test reaches this
        // one. Because the statics are shared, test parallelization is turned off for the
        // assembly.
        foreach (FieldInfo field in typeof(gameplay).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
            if (!field.IsInitOnly && !field.IsLiteral)
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        // Saved preferences (scores, levels, unlocked textures, tiger position) would otherwise
        // carry over between tests.
        PlayerPrefs.store.Clear();
        AudioListener.volume = 1;
        Time.timeScale = 1;
        Engine.quit = false;
        // Output must be redirected before the scenes are registered and loaded, so that messages
        // printed while the menu starts up are captured too.
        Console.SetOut(output);
        Scenes.Register();
        // Scene 0 is the main menu. The pause test sees the level go back to 0 after its main-menu
        // button is pressed.
        Engine.Load(0);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        // Fails the test if anything the game printed during it contains "error in", even when
        // every assertion passed.
        Assert.DoesNotContain("error in", output.ToString());
    }

    /// <summary>
    /// Each string is one host command, run in order. "frames n" advances n frames of 0.1 s each,
    /// so "frames 20" is two seconds of game time.
    /// </summary>
    static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Program.Command(command);
    }

    /// <summary>
    /// Single throws when no scene object, or more than one, has the name, so a missing or
    /// duplicated object fails the test.
    /// </summary>
    static GameObject Obj(string name) { return Engine.scene.Single(go => go.name == name); }
    static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
    static bool Active(string name) { return Obj(name).activeSelf; }
    static string Texture(string name) { return Get<Renderer>(name).material.mainTexture.name; }
    /// <summary>
    /// Plays from the menu into a level. A mode is chosen, 500 frames (50 s) of loading pass so the
    /// tap button is showing, then one frame runs in the new scene.
    /// </summary>
    static void Game(string mode) { Do("click menu PlayGame", "click mode " + mode, "frames 500", "click loading runscene", "frames 1"); }
    /// <summary>
    /// Raising gameplay.Isdead and running one frame counts as one enemy kill in the level logic.
    /// </summary>
    static void Kill() { Do("set gameplay.Isdead true", "frames 1"); }
    /// <summary>
    /// The text is cumulative from the constructor on, so a Contains check also matches lines
    /// printed by earlier steps of the same test.
    /// </summary>
    string Said { get { return output.ToString(); } }

    [Fact]
    public void MenuStartsAdsAndAnalyticsCyclesTheTigerSkinAndPlays()
    {
        // After 1.5 s the menu tiger still wears skin0. After 3.5 s in total it has moved on to
        // skin1.
        Do("frames 15");
        Assert.Contains("ads: initialize", Said);
        Assert.Contains("analytics: start session", Said);
        Assert.Equal("skin0", Texture("menutiger"));
        Do("frames 20");
        Assert.Equal("skin1", Texture("menutiger"));
        Do("click menu PlayGame");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void SoundButtonTurnsTheListenerOffAndOnWithItsSprite()
    {
        Do("click menu triggerAudio");
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("off", Get<Image>("volume").sprite.name);
        Do("click menu triggerAudio");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal("on", Get<Image>("volume").sprite.name);
    }

    [Fact]
    public void QuitFlowAsksForARatingAndQuitsOnYes()
    {
        // A first frame runs before Exit, so the menu is fully started. Exit then shows the rating
        // prompt and disables the menu buttons.
        Do("frames 1", "click menu ExitGame");
        Assert.True(Active("rateus"));
        Assert.False(Active("mainmenu"));
        Assert.False(Get<Button>("play").enabled);
        Do("click menu noRate");
        Assert.True(Active("quitmenu"));
        Assert.False(Active("rateus"));
        Do("click menu NoPress");
        Assert.False(Active("quitmenu"));
        Assert.True(Active("mainmenu"));
        Assert.True(Get<Button>("exit").enabled);
        // Rating now leads to the same quit menu as declining does.
        Do("click menu ExitGame", "click menu rateNow");
        Assert.True(Active("quitmenu"));
        Assert.False(Active("rateus"));
        Do("click menu ok");
        Assert.True(Get<Button>("volume").enabled);
        // Yes ends the analytics session before setting the engine's quit flag.
        Do("click menu YesPress");
        Assert.Contains("analytics: end session", Said);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void RateAndMoreAppsOpenTheirStorePages()
    {
        Do("click menu rateWindow", "click menu moreApps");
        Assert.Contains("analytics: Rate Rate Yes", Said);
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.app", Said);
        Assert.Contains("open URL: https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en", Said);
    }

    [Fact]
    public void ModeChoiceSetsSceneSelectionAndLoadsTheLoadingScene()
    {
        Do("click menu PlayGame", "click mode mode2");
        // Choosing mode2 stores "M2" and loads level 2, the loading scene.
        Assert.Equal("M2", PlayerPrefs.GetString("SceneSelection"));
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void LoadingShowsOneTipFillsTheBarThenTheTapButtonRunsTheM1Scene()
    {
        Do("click menu PlayGame", "click mode mode1", "frames 1");
        // Exactly one of tip0 to tip8 is showing.
        Assert.Single(Enumerable.Range(0, 9), i => Active("tip" + i));
        // After 481 frames (one plus 480) the tap button is still hidden. After 501 frames it
        // shows, so the bar fills somewhere between 48.1 s and 50.1 s.
        Do("frames 480");
        Assert.False(Active("tap"));
        Do("frames 20");
        Assert.True(Active("tap"));
        Assert.True(Active("taptext"));
        Assert.False(Active("loadingtext"));
        Do("click loading runscene");
        // Mode 1 runs scene 4. Mode 2 runs scene 5.
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void M1KillsFillTheBarAndTheSuccessOpensTheNextLevel()
    {
        Game("mode1");
        Assert.True(Active("enemy0") && Active("enemy1") && Active("enemy4"));
        Assert.False(Active("enemy2"));
        Kill();
        // In level 1 the first kill brings the total score to 300 and the bar text to 80%.
        Assert.Equal(300, PlayerPrefs.GetInt("Totalscore"));
        Assert.Equal("80%", Get<Text>("leveltext").text);
        Kill();
        Do("frames 20");
        Assert.True(Active("success"));
        Assert.Equal(900, PlayerPrefs.GetInt("Totalscore"));
        Do("frames 20");
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Contains("analytics: Complete Levels Level1", Said);
        // Completing level 1 shows no first interstitial. The mate test sees it only after level 2
        // is finished.
        Assert.DoesNotContain("ads: interstitial 1", Said);
        Do("frames 1");
        // enemy2 was hidden in level 1 and appears one frame after the level number rises to 2.
        Assert.True(Active("enemy2"));
    }

    [Fact]
    public void PlayerDeathRestartsTheLevelWithTheTigerAtTigerPosAndAReturnFindsItWhereItWasLeft()
    {
        Game("mode1");
        // The tiger is moved away before the player dies. After 2.1 s the failure is reported and
        // an interstitial is shown.
        Do("move tiger 9 0 9", "set gameplay.playerdead true", "frames 21");
        Assert.Contains("analytics: Fail Levels Level1", Said);
        Assert.Contains("ads: interstitial 2", Said);
        Do("frames 1");
        // The restart puts the tiger at (2, 0, 2), not at the spot where it died, and clears the
        // Restart flag.
        Assert.Equal(new Vector3(2, 0, 2), Obj("tiger").transform.position);
        Assert.False(Active("pause"));
        Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
        // Leaving through the main menu keeps the position it was left at, (9, 0, 9). The next
        // game in mode 1 starts the tiger there.
        Do("move tiger 9 0 9", "frames 1", "click gameplay mainmenu", "frames 1");
        Game("mode1");
        Assert.Equal(new Vector3(9, 0, 9), Obj("tiger").transform.position);
    }

    [Fact]
    public void M2BringsOutAllEnemiesHidesTheBarAndStepsItsOwnWay()
    {
        Game("mode2");
        Assert.Equal(5, Application.loadedLevel);
        // Mode 2 activates all 39 enemies, enemy0 to enemy38, at once and hides the level bar.
        Assert.All(Enumerable.Range(0, 39), i => Assert.True(Active("enemy" + i)));
        Assert.False(Get<Image>("levelbar").enabled);
        Kill();
        // In mode 2 each kill moves the bar text by 20%, so five kills complete the level.
        Assert.Equal("20%", Get<Text>("leveltext").text);
        Kill();
        Kill();
        Kill();
        Kill();
        Do("frames 40");
        // Mode 2 progress is kept under Level1, here moving to 2, while the mode 1 key Level is
        // left at 0.
        Assert.Equal(2, PlayerPrefs.GetInt("Level1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Level"));
        Do("frames 1");
        Assert.True(Get<Image>("levelbar").enabled);
    }

    [Fact]
    public void PauseStopsTimeUntilResumeAndOffersRestartAndTheMenu()
    {
        Game("mode1");
        Kill();
        Kill();
        // Two kills would show the success panel within 20 frames, as in the level 1 test. While
        // paused, 50 frames pass without it, so time is stopped.
        Do("click gameplay exit", "frames 50");
        Assert.True(Active("pause"));
        Assert.False(Active("success"));
        Do("click gameplay Resume", "frames 20");
        Assert.False(Active("pause"));
        Assert.True(Active("success"));
        Do("click gameplay Restart");
        // Restart sets the Restart preference and reports the level as failed.
        Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
        Assert.Contains("analytics: Fail Levels Level1", Said);
        Do("click gameplay mainmenu");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void InfoPanelShowsAnAnimalGamesAndTexturesThenCloses()
    {
        Game("mode1");
        Do("click gameplay InfoPanelOpen");
        // Opening the info panel swaps the scene camera for the info camera.
        Assert.True(Active("infocanvas") && Active("infocam") && Active("animalsicon"));
        Assert.False(Active("scenecam"));
        // The first word names the object the click goes to. Here animalbtn3's button1 opens
        // animal 3 and its information.
        Do("click animalbtn3 button1");
        Assert.True(Active("animal3") && Active("animalinfo3") && Active("back"));
        Assert.False(Active("animalsicon"));
        Do("click gameplay BackToIcon");
        Assert.False(Active("animal3"));
        Assert.True(Active("animalsicon"));
        // The panel heading changes to "Games" and then to "Textures" as the sub-panels open.
        Do("click gameplay moreGamesPanel");
        Assert.True(Active("moregames"));
        Assert.Equal("Games", Get<Text>("infotext").text);
        Do("click gameplay InappPanel");
        Assert.True(Active("inapppanel") && Active("animal16"));
        Assert.Equal("Textures", Get<Text>("infotext").text);
        // Closing the info panel brings back the scene camera and the map.
        Do("click gameplay EndAllinfo");
        Assert.False(Active("infocanvas"));
        Assert.True(Active("scenecam") && Active("map"));
    }

    [Fact]
    public void ShopSellsATextureForTheScoreOfKillsAndTheTigerWearsIt()
    {
        Game("mode2");
        // Ten mode 2 kills, each followed by 4 s, bring the total score to 3600.
        for (int kill = 0; kill < 10; kill++)
        {
            Kill();
            Do("frames 40");
        }
        Assert.Equal(3600, PlayerPrefs.GetInt("Totalscore"));
        // shopbtn1 offers a texture priced at 3000 and previews it as skin1 on animal16.
        Do("click shopbtn1 button2");
        Assert.True(Active("buypanel"));
        Assert.Equal("$:3000", Get<Text>("price").text);
        Assert.Equal("skin1", Texture("animal16"));
        Do("click shop buy", "frames 1");
        // Buying takes off the price (3600 - 3000 = 600), stores 1 under car0 and puts skin1 on
        // the tiger. Button index 1 maps to key car0.
        Assert.Equal(600, PlayerPrefs.GetInt("Totalscore"));
        Assert.Equal(1, PlayerPrefs.GetInt("car0"));
        Assert.False(Active("buypanel"));
        Assert.Equal("skin1", Texture("tiger"));
    }

    [Fact]
    public void ShopRefusesABuyBelowThePriceAndGivesTheFirstTextureFree()
    {
        Game("mode1");
        Kill();
        // With 300 points, buying the texture from shopbtn2 fails. The score, car1 and the tiger's
        // skin stay as they were, and the buy panel stays open.
        Do("click shopbtn2 button2", "click shop buy", "frames 1");
        Assert.Equal(300, PlayerPrefs.GetInt("Totalscore"));
        Assert.Equal(0, PlayerPrefs.GetInt("car1"));
        Assert.True(Active("buypanel"));
        Assert.Equal("skin0", Texture("tiger"));
        // shopbtn0's texture is skin0, the one the tiger starts with. Choosing it closes the panel
        // without any buy.
        Do("click shopbtn0 button2");
        Assert.False(Active("buypanel"));
        Assert.Equal("skin0", Texture("animal16"));
    }

    [Fact]
    public void MoreGamesButtonsOpenTheirStorePages()
    {
        Game("mode1");
        foreach (string game in new[] { "FuriousTiger", "FuriousBear", "Furiousdragon", "Furiouswolf", "Furiouscougar", "Furiouscrocodile" })
            Do("click gameplay " + game);
        // Each of the six buttons must open a different store page.
        Assert.Equal(6, Said.Split('\n').Where(l => l.StartsWith("open URL: https://play.google.com/store/apps/details?id=com.example.")).Distinct().Count());
    }

    [Fact]
    public void EatingNearThePreyHealsOnceAndTheFallenPreyIsDestroyed()
    {
        Game("mode1");
        // At x = 14 the prey is out of reach. At x = 15 the eat button appears, and the pick
        // button stays hidden in mode 1.
        Do("move tiger 14 0 0", "frames 1");
        Assert.False(Active("eatbtn"));
        Do("move tiger 15 0 0", "frames 1");
        Assert.True(Active("eatbtn"));
        Assert.False(Active("pickbtn"));
        Do("click eatbtn eatAnimal", "frames 1");
        Assert.Equal("Eating", Get<Animation>("tiger").playing);
        // The fallen prey gets gravity 31 frames after eating begins. Ten frames later it is
        // destroyed and the tiger's health is 140.
        Do("frames 31");
        Assert.True(Get<Rigidbody>("ragdoll").useGravity);
        Do("frames 10");
        Assert.Equal(140, Get<StatusC>("tiger").health);
        Assert.DoesNotContain(Engine.scene, go => go.name == "ragdoll");
        Assert.False(eat.press);
        Assert.False(Active("eatbtn"));
        // The eat button shows again while the tiger is inside a food trigger and hides when it
        // leaves.
        Do("trigger enter food tiger", "frames 1");
        Assert.True(Active("eatbtn"));
        Do("trigger exit food tiger", "frames 1");
        Assert.False(Active("eatbtn"));
    }

    [Fact]
    public void PickingInM2LevelOneTakesThePrey()
    {
        Game("mode2");
        // In mode 2 the pick button shows at x = 18. Picking removes the prey and sets
        // eatgameplay.deadEnemy.
        Do("move tiger 18 0 0", "frames 1");
        Assert.True(Active("pickbtn"));
        Do("click pickbtn pickAnimal", "frames 1");
        Assert.Equal("Eating", Get<Animation>("tiger").playing);
        Do("frames 10");
        Assert.DoesNotContain(Engine.scene, go => go.name == "ragdoll");
        Assert.True(eatgameplay.deadEnemy);
    }

    [Fact]
    public void DrinkingInTheWaterRaisesManaUpTo100()
    {
        Game("mode1");
        StatusC status = Get<StatusC>("tiger");
        status.mana = 50;
        // Staying in water raises mana by 0.6 in 10 frames, 0.06 per frame. From 50 it reaches
        // 50.6, and the drinking animation plays.
        Do("trigger stay water tiger", "frames 10");
        Assert.Equal(50.6, status.mana, 3);
        Assert.Equal("Eating", Get<Animation>("tiger").playing);
        // 1000 frames would add 60, but mana stops just at 100. The 0.07 tolerance allows for the
        // last step.
        Do("frames 1000");
        Assert.InRange(status.mana, 100f, 100.07f);
        status.mana = 50;
        // Once the tiger leaves the water, mana no longer rises.
        Do("trigger exit water tiger", "frames 1");
        Assert.Equal(50, status.mana);
    }

    [Fact]
    public void HudBarsAndTextsFollowTheTigersStatus()
    {
        Game("mode1");
        // The HUD shows status as current/max. Health 50 of 200 fills the bar to 0.25 and mana 40
        // of 100 fills it to 0.4.
        Assert.Equal("100/200", Get<Text>("hptext").text);
        StatusC status = Get<StatusC>("tiger");
        status.health = 50;
        status.mana = 40;
        Do("frames 50");
        Assert.Equal("50/200", Get<Text>("hptext").text);
        Assert.Equal("40/100", Get<Text>("mptext").text);
        Assert.Equal(0.25, Get<Image>("healthbar").fillAmount, 2);
        Assert.Equal(0.4, Get<Image>("energybar").fillAmount, 2);
    }

    [Fact]
    public void DenPanelShowsInsideAndItsButtonsToggleRestAndTheAI()
    {
        Game("mode1");
        Do("trigger enter den tiger", "frames 1");
        Assert.True(Active("denpanel"));
        // Sleeping stops the cub's AI, the tiger's animation control and the cfpp object. A second
        // press ends the rest and turns both components back on.
        Do("click denmenu sleep", "frames 15");
        Assert.Equal("Sleep", Get<Animation>("tiger").playing);
        Assert.False(Get<AIfriendC>("cub").enabled);
        Assert.False(Get<PlayerAnimationC>("tiger").enabled);
        Assert.False(Active("cfpp"));
        Do("click denmenu sleep");
        Assert.Equal("EndRest", Get<Animation>("tiger").playing);
        Assert.True(Get<AIfriendC>("cub").enabled);
        Assert.True(Get<PlayerAnimationC>("tiger").enabled);
        // Staying in the den rests the mate while the tiger stands up, and it stops the cub's AI.
        Do("click denmenu stayinDen");
        Assert.Equal("StartRest", Get<Animation>("mate").playing);
        Assert.Equal("EndRest", Get<Animation>("tiger").playing);
        Assert.False(Get<AIfriendC>("cub").enabled);
        Do("click denmenu SitinDen");
        Assert.Equal("StartRest", Get<Animation>("tiger").playing);
        Do("trigger exit den tiger", "frames 1");
        Assert.False(Active("denpanel"));
    }

    [Fact]
    public void WaterSetsSwimmingAndThePickupGivesFuel()
    {
        Game("mode1");
        // Here the two names come in the opposite order to the drinking test, and the trigger
        // drives the Enterwater.swim flag.
        Do("trigger stay tiger water");
        Assert.True(Enterwater.swim);
        Do("trigger exit tiger water");
        Assert.False(Enterwater.swim);
        Do("trigger enter fuel tiger");
        Assert.True(energy.fuel);
    }

    [Fact]
    public void MateRestsWakesWhenFoundAndCelebratesLevelThree()
    {
        Game("mode1");
        Assert.Equal("Rest", Get<Animation>("mate").playing);
        Kill();
        Kill();
        // Four kills, with time for the level 1 success between them, reach level 3 and the first
        // interstitial.
        Do("frames 40");
        Kill();
        Assert.Equal("50%", Get<Text>("leveltext").text);
        Kill();
        Do("frames 40", "frames 1");
        Assert.Contains("ads: interstitial 1", Said);
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Equal("Rest", Get<Animation>("mate").playing);
        // Coming near the mate at x = 41 wakes it and starts the love and celebration effects and
        // its sound. After 4 s the level becomes 4, and 1 s later the effects and sound have
        // stopped.
        Do("move tiger 41 0 0", "frames 1");
        Assert.Equal("EndRest", Get<Animation>("mate").playing);
        Assert.True(Active("love") && Active("jashn"));
        Assert.True(Get<AudioSource>("mate").isPlaying);
        Do("frames 40");
        Assert.Equal(4, PlayerPrefs.GetInt("Level"));
        Do("frames 10");
        Assert.False(Active("love") || Active("jashn"));
        Assert.False(Get<AudioSource>("mate").isPlaying);
    }

    [Fact]
    public void InnocentAnimalPlaysNatureFarAndAttackWithARoarNear()
    {
        Game("mode1");
        Assert.Equal("naturesounds 1", Get<AudioSource>("scenecam").clip.name);
        Assert.True(Get<AudioSource>("scenecam").isPlaying);
        // At x = -25 the scene camera switches from nature sounds to the attack sound, and the
        // deer plays a roar. The roar ends within 2 s.
        Do("move tiger -25 0 0", "frames 1");
        Assert.Equal("AttackSound", Get<AudioSource>("scenecam").clip.name);
        Assert.Equal("roar", Get<AudioSource>("deer").clip.name);
        Assert.True(Get<AudioSource>("deer").isPlaying);
        Do("frames 20");
        Assert.False(Get<AudioSource>("deer").isPlaying);
    }
}
