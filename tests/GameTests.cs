/*
 * Plays scene 1 through the host's text commands and checks the game's rules by what is shown,
 * where it is, the score, health and saved prefs. The Play base constructor runs first, resetting
 * prefs, statics and input, and then this class's constructor loads scene 1 and waits 0.1 s. An
 * object counts as shown only while it is active in the hierarchy. Spawn copies an inactive object
 * by name, so enemies, items, rockets and bullets are set up by hand instead of waiting for
 * spawners.
 */
using UnityEngine;
using Xunit;

public class GameTests : Play
{
    public GameTests() => Do("load 1", "wait 0.1");

    [Fact]
    public void JetFollowsTheMouseAndOnAndroidTheFinger()
    {
        // Of the 720-pixel screen width, 648 is 0.9 and 72 (below) is 0.1, so the expected x
        // values of 4.5 and -4.5 sit the same distance either side of the centre; y is expected to
        // stay at -7.
        Do("mouse 648 900", "wait 0.1");
        Assert.Equal(4.5f, Jet.transform.position.x, 3);
        Assert.Equal(-7f, Jet.transform.position.y, 3);
        Application.platform = RuntimePlatform.Android;
        Do("touch 72 500", "wait 0.1");
        Assert.Equal(-4.5f, Jet.transform.position.x, 3);
        // With the static boost flag set by hand, lifting the finger must leave x where it was and
        // show the boost effect.
        MainFighterScript.BoostedEngine = true;
        Do("untouch", "wait 0.1");
        Assert.Equal(-4.5f, Jet.transform.position.x, 3);
        Assert.True(Shown("BoostEffect"));
    }

    [Fact]
    public void KeysAndScreenHalvesPushTheJet()
    {
        var body = Jet.GetComponent<Rigidbody2D>();
        Do("press RightArrow", "wait 0.2");
        float pushed = body.velocity.x;
        Assert.True(pushed > 0);
        // A touch at x 100 is in the left half of the 720-pixel screen and must lower the velocity
        // that the right arrow built up.
        Do("release RightArrow", "touch 100 500", "wait 0.2");
        Assert.True(body.velocity.x < pushed);
    }

    [Fact]
    public void HoldingFireShootsTwoBulletsEveryFifteenHundredthsWithFlamesAndSound()
    {
        // Two bullet clones are expected after 0.5 s of holding fire and four after 0.15 s more,
        // so each 0.15 s adds a pair; pitch 0.6 is the unboosted one, against 1 in the boost test.
        Do("press Mouse0", "wait 0.5");
        Assert.Equal(2, Count("Bullet(Clone)"));
        Assert.True(Shown("GunFlames1") && Shown("GunFlames2") && Shown("GunSound"));
        Assert.Equal(0.6f, GameObject.Find("F16EngineSound").GetComponent<AudioSource>().pitch);
        Do("wait 0.15");
        Assert.Equal(4, Count("Bullet(Clone)"));
        Do("release Mouse0", "wait 0.2");
        Assert.False(Shown("GunFlames1") || Shown("GunSound"));
        Do("wait 1");
        Assert.Equal(0, Count("Bullet(Clone)"));
    }

    [Fact]
    public void FiringAtTheFirstWaveShootsABomberDownAndSavesTheBest()
    {
        // 168 of 720 pixels gives x -3 by the first test's scale; four seconds of fire there must
        // down one first-wave bomber, 10 hits of 2 points.
        Do("mouse 168 0", "press Mouse0", "wait 4");
        Assert.Equal(20, AllScoreScript.Score);
        Assert.Equal(0, Count("Bomber(Clone)"));
        Assert.Equal("20", TextOf("ScoreText"));
        Assert.Equal("Best:20", TextOf("BestText"));
        // Setting FilePath to itself drops the cached prefs, so the next read comes from the file
        // and proves the best score was written out.
        PlayerPrefs.FilePath = PlayerPrefs.FilePath;
        Assert.Equal(20, PlayerPrefs.GetInt("BestScore"));
    }

    [Theory]
    [InlineData("Bomber", 10, 2)]
    [InlineData("Jet1", 15, 5)]
    [InlineData("Jet2", 5, 7)]
    public void EachEnemyFallsAfterItsHitsAndEachHitScores(string enemy, int hits, int points)
    {
        var target = Spawn(enemy, 0, 8);
        // hits - 1 bullets stop one short of the kill: for Bomber, 9 hits give 18 points; for
        // Jet1, 14 give 70; for Jet2, 4 give 28.
        for (int i = 1; i < hits; i++) Hit(target);
        Assert.Equal((hits - 1) * points, AllScoreScript.Score);
        Assert.True(Shown("Damage2"));
        Do("wait 1.5");
        Assert.True(target);
        // The final hit shows the destroy effect within 0.04 s and removes the enemy within a
        // second more, bringing the score to 20, 75 or 35.
        Hit(target);
        Do("wait 0.04");
        Assert.True(Shown("DestroyEffect"));
        Do("wait 1");
        Assert.False(target);
        Assert.Equal(hits * points, AllScoreScript.Score);
    }

    static void Hit(GameObject target)
    {
        Spawn("Bullet", target.transform.position.x, target.transform.position.y);
        Do("wait 0.02");
    }

    [Fact]
    public void DestroyerZoneRemovesEnemiesWithoutPoints()
    {
        var bomber = Spawn("Bomber", 0, -10);
        Do("wait 0.5");
        Assert.False(bomber);
        Assert.Equal(0, AllScoreScript.Score);
    }

    [Fact]
    public void Jet2LaunchesRocketsEnteringTheZoneAndATouchedRocketCostsHealthAndClearsThem()
    {
        var jet2 = Spawn("Jet2", 3, 16);
        Do("wait 0.5");
        // Five rockets are expected within 0.5 s of Jet2 appearing; the filter on
        // activeInHierarchy leaves out the inactive prefab rockets.
        Assert.Equal(5, Engine.Objects.Count(o => o.tag == "EnemyRocket" && o.activeInHierarchy));
        Do("wait 0.5");
        Assert.True(GameObject.Find("EnemyRocket1").transform.position.y < jet2.transform.position.y);
        // A rocket put on the jet at y -7 must cut health to 50 and leave one active rocket; the
        // second Jet2 then adds five to make six.
        Spawn("EnemyRocket1", Jet.transform.position.x, -7);
        Do("wait 0.1");
        Assert.Equal(50, MainFighterHealthScript.Health);
        Assert.Equal(1, Engine.Objects.Count(o => o.tag == "EnemyRocket" && o.activeInHierarchy));
        Spawn("Jet2", -3, 16);
        Do("wait 0.5");
        Assert.Equal(6, Engine.Objects.Count(o => o.tag == "EnemyRocket" && o.activeInHierarchy));
    }

    [Fact]
    public void ScoreSwitchesOnItsWaveAndShowsItsTextForThreeAndAHalfSeconds()
    {
        AllScoreScript.Score = 1600;
        Do("wait 0.1");
        Assert.True(Shown("Wave2") && Shown("Wave2Text"));
        Assert.False(Shown("Wave1") || Shown("Wave3"));
        Do("wait 3.5");
        Assert.False(Shown("Wave2Text"));
        Assert.True(Shown("Wave2"));
    }

    [Theory]
    [InlineData(749, null)]
    [InlineData(750, "Wave1")]
    [InlineData(1499, "Wave1")]
    [InlineData(14000, "Wave10")]
    [InlineData(16000, null)]
    public void WaveBandsAreHalfOpen(int score, string wave)
    {
        // 750 and 1499 both give Wave1 while 749 gives none, so a band includes its lower bound
        // and not its upper; SingleOrDefault throws if two waves are shown, so each case also
        // checks that at most one is.
        AllScoreScript.Score = score;
        Do("wait 0.04");
        Assert.Equal(wave, Enumerable.Range(1, 10).Select(i => "Wave" + i).SingleOrDefault(Shown));
    }

    [Fact]
    public void ItemSpawnersSwitchOnAtTheirTimes()
    {
        (string spawner, double at)[] spawners = { ("RepairItemSpawner", 60), ("BoostItemSpawner", 74), ("RocketItemSpawner", 96), ("ReinforcementItemSpawner", 111) };
        // Time starts at 0.1 from the constructor's wait, and each step checks 0.1 s before and
        // after the spawner's time: for the repair spawner, a 59.8 s wait reaches 59.9, the next
        // check comes at 60.1, and the following wait counts from there.
        double now = 0.1;
        foreach (var (spawner, at) in spawners)
        {
            Do("wait " + (at - now - 0.1));
            Assert.False(Shown(spawner));
            Do("wait 0.2");
            Assert.True(Shown(spawner));
            now = at + 0.1;
        }
    }

    [Fact]
    public void EnemyContactCostsAQuarterAndRepairRestoresAll()
    {
        Spawn("Bomber", Jet.transform.position.x, -6);
        Do("wait 0.1");
        Assert.Equal(75, MainFighterHealthScript.Health);
        Assert.True(Shown("DamagedEffect") && Shown("Health50"));
        Assert.False(Shown("Health75"));
        // Health set by hand to 25 must hide both Health50 and Health25; the repair pickup then
        // restores 100 and shows both icons checked.
        MainFighterHealthScript.Health = 25;
        Do("wait 0.1");
        Assert.False(Shown("Health50") || Shown("Health25"));
        Spawn("RepairItem", Jet.transform.position.x, -6);
        Do("wait 0.1");
        Assert.Equal(100, MainFighterHealthScript.Health);
        Assert.True(Shown("Health75") && Shown("Health25") && Shown("RepairProcessSound"));
        Do("wait 3");
        Assert.False(Shown("DamagedEffect"));
    }

    [Fact]
    public void DeathExplodesTurnsRedFreezesAndShowsTheDeathMenuWithAnAd()
    {
        // Death must reset the score of 30 to 0; the menu and interstitial come within 1.8 s, and
        // the next 2 s print no second interstitial.
        AllScoreScript.Score = 30;
        MainFighterHealthScript.Health = 0;
        Do("wait 0.1");
        Assert.True(Shown("SelfDeadExplodeEffect"));
        Assert.Equal(0, AllScoreScript.Score);
        var output = Do("wait 1.7");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(Color.red, Jet.GetComponent<SpriteRenderer>().color);
        Assert.Equal(0, AudioListener.volume);
        Assert.True(Shown("Restart") && Shown("MainMenu") && Shown("Quit"));
        Assert.False(Shown("Resume"));
        Assert.Contains("interstitial shown", output);
        Assert.DoesNotContain("interstitial", Do("wait 2"));
        Do("click Pause");
        Assert.False(Shown("Resume"));
        Do("click Restart", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(100, MainFighterHealthScript.Health);
        Assert.False(MainFighterHealthScript.Dead);
    }

    [Fact]
    public void PauseMenuFreezesOffersResumeVolumeMainMenuAndQuit()
    {
        // After Pause sets time scale 0, the three spawned objects must still be at y 8 after half
        // a second of waiting.
        var falling = new[] { Spawn("Bomber", 0, 8), Spawn("Jet1", 3, 8), Spawn("BoostItem", -3, 8) };
        Assert.Contains("interstitial shown", Do("click Pause"));
        Assert.Equal(0, Time.timeScale);
        Do("wait 0.5");
        Assert.All(falling, o => Assert.Equal(8f, o.transform.position.y));
        Assert.True(Shown("Resume") && Shown("MainMenu") && Shown("Quit") && Shown("VolumeOff"));
        Assert.False(Shown("VolumeOn") || Shown("Restart"));
        Do("click VolumeOff");
        Assert.Equal(0, AudioListener.volume);
        Do("click VolumeOn");
        Assert.Equal(1, AudioListener.volume);
        Do("click Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("Resume") || Shown("VolumeOff"));
        Do("click Pause", "click MainMenu", "wait 0.1");
        Assert.True(Shown("StartBut"));
        Do("load 1", "wait 0.1", "click Pause", "click Quit");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void BoostPickupGivesThreeSecondsOfBoost()
    {
        Spawn("BoostItem", Jet.transform.position.x, -6);
        Do("wait 0.1");
        Assert.True(Shown("Boost") && Shown("BoostReadyVoice"));
        // The boost counts from the click: it is still on at 2.9 s and off by 3.1 s; the score of
        // 50 and the pitch of 1 are read 0.2 s after the click.
        Do("click Boost", "wait 0.2");
        Assert.True(MainFighterScript.BoostedEngine);
        Assert.True(Shown("BoostEffect"));
        Assert.False(Shown("Boost"));
        Assert.Equal(50, AllScoreScript.Score);
        Assert.Equal(1f, GameObject.Find("F16EngineSound").GetComponent<AudioSource>().pitch);
        Do("wait 2.7");
        Assert.True(MainFighterScript.BoostedEngine);
        Do("wait 0.2");
        Assert.False(MainFighterScript.BoostedEngine);
        Assert.False(Shown("BoostEffect"));
    }

    [Fact]
    public void RocketPickupGivesFourShotsThatDestroyBombers()
    {
        Spawn("RocketItem", Jet.transform.position.x, -6);
        Do("wait 0.1");
        Assert.Equal("4", TextOf("RocketCount"));
        var bomber = Spawn("Bomber", 0, 8);
        // The shot takes the count from 4 to 3 within 0.7 s; the bomber is gone 1.5 s later and
        // pays 2.
        Do("click Rocket", "wait 0.7");
        Assert.True(Shown("Rocket1") && Shown("RocketExplodeEffect"));
        Assert.Equal("3", TextOf("RocketCount"));
        Do("wait 1.5");
        Assert.False(bomber);
        Assert.Equal(2, AllScoreScript.Score);
        Do("click Rocket", "click Rocket", "click Rocket", "wait 0.1");
        Assert.Equal("0", TextOf("RocketCount"));
        Assert.False(Shown("Rocket") || Shown("Rocket4"));
    }

    [Fact]
    public void ReinforcementFliesInFiresExplodesKillsAndPaysItsBonus()
    {
        Spawn("ReinforcementItem", Jet.transform.position.x, -6);
        Do("wait 0.1");
        Assert.True(Shown("Reinforcement") && Shown("ReinforcementReadyVoice"));
        var bomber = Spawn("Bomber", 0, 8);
        var jet2 = Spawn("Jet2", 3, 8);
        var jet1 = Spawn("Jet1", -3, 8);
        // 2.6 s after the click, the Bomber and Jet2 must be gone while the Jet1 at x -3 survives;
        // the flight clone is gone by 3.6 s.
        Do("click Reinforcement", "wait 0.8");
        Assert.True(Shown("ReinforcementFlight(Clone)") && Shown("ReinforcementRocket1"));
        Do("wait 0.8");
        Assert.True(Shown("ReinforcementExplodes"));
        Do("wait 1");
        Assert.False(bomber || jet2);
        Assert.True(jet1);
        Assert.False(MainFighterScript.ReinforcementReady);
        Do("wait 1");
        Assert.False(Shown("ReinforcementFlight(Clone)"));
        // The bonus once, the Jet2 and two bombers (this one and the first wave's) once each.
        Assert.Equal(475 + 5 + 2 * 2, AllScoreScript.Score);
    }

    [Fact]
    public void MapTilesLoopBackAbove()
    {
        // After seven seconds the original Map1 is no longer shown, its clone sits 18 to 20 units
        // up, and Map2 has moved below 0.
        Do("wait 7");
        Assert.False(Shown("Map1"));
        Assert.InRange(GameObject.Find("Map1(Clone)").transform.position.y, 18, 20);
        Assert.True(GameObject.Find("Map2").transform.position.y < 0);
    }
}
