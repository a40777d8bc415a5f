using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene builders: each holds the objects that the scripts look up or are given, and wires the buttons.
/// </summary>
public static class Scenes
{
    static GameObject Make(string name, float x = 0, float y = 0, Transform parent = null, bool active = true, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    static GameObject Off(string name, Transform parent = null) => Make(name, parent: parent, active: false);

    static GameObject[] Off(string name, int count, Transform parent) => Enumerable.Range(1, count).Select(i => Off(name + i, parent)).ToArray();

    static GameObject Box(GameObject o, float width, float height, bool trigger = true)
    {
        var box = o.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return o;
    }

    static Text Label(string name, string text, bool active = true)
    {
        var label = Make(name, active: active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static GameObject Button(string name, Action onClick, bool active = true)
    {
        var button = Make(name, active: active);
        Host.Buttons[name] = (button, onClick);
        return button;
    }

    public static void MainMenu()
    {
        Host.Buttons.Clear();
        Make("Canvas", tag: "Finish").AddComponent<Canvas>();
        var menu = Make("Menu");
        var ui = menu.AddComponent<UIscript>();
        var sound = menu.AddComponent<SoundOnOffScript>();
        menu.AddComponent<PlayGamesScript>();
        ui.BestScore = Label("BestScore", "");
        ui.StartBut = Button("StartBut", ui.StartButton);
        ui.LeaderBoardBut = Button("LeaderBoardBut", ui.LeaderBoardsButton);
        ui.CreditsBut = Button("CreditsBut", ui.CreditsButton);
        ui.HowToPlayBut = Button("HowToPlayBut", ui.HowToPlayButton);
        ui.QuitBut = Button("QuitBut", ui.QuitButton);
        ui.BackBut = Button("BackBut", ui.BackButton, false);
        ui.CreditText = Off("CreditText");
        ui.HowToPlayPage = Off("HowToPlayPage");
        ui.StartLevelAnim = Off("StartLevelAnim");
        sound.VolumeOnBut = Button("VolumeOnBut", sound.VolumeOnButton);
        sound.VolumeOffBut = Button("VolumeOffBut", sound.VolumeOffButton, false);
    }

    /// <summary>
    /// The screen shows x from -5.6 to 5.6 and y from -10 to 10. The jet's box is solid, so an enemy
    /// rocket's solid box collides with it (RocketTouchedMain) while its trigger box is touched.
    /// </summary>
    public static void Game()
    {
        Host.Buttons.Clear();
        Make("Main Camera", tag: "MainCamera").AddComponent<Camera>().orthographicSize = 10;
        int enemy = LayerMask.NameToLayer("Enemy");

        var bullet = Box(Make("Bullet", active: false, tag: "Bullet"), 0.2f, 0.5f);
        bullet.AddComponent<BulletScript>();
        bullet.AddComponent<Renderer>();

        GameObject Enemy(string name)
        {
            var e = Box(Make(name, active: false, tag: name == "Bomber" ? name : name + "Enemy"), 2, 2);
            e.layer = enemy;
            e.AddComponent<Rigidbody2D>();
            e.AddComponent<Animator>();
            return e;
        }
        var bomber = Enemy("Bomber");
        var bomberScript = bomber.AddComponent<BomberEnemyScript>();
        bomberScript.BulletTouchEffects = Off("Damage", 4, bomber.transform);
        bomberScript.BomberDestroyEffect = Off("DestroyEffect", bomber.transform);
        bomberScript.PointEffectsAnim = Off("PointEffect", bomber.transform);
        bomberScript.BomberDestroyedSound = Off("DestroyedSound", bomber.transform);
        bomberScript.BulletTouched = bomber.AddComponent<AudioSource>();

        var jet1 = Enemy("Jet1");
        var jet1Script = jet1.AddComponent<Jet1Script>();
        jet1Script.BulletTouchEffects = Off("Damage", 2, jet1.transform);
        jet1Script.BomberDestroyEffect = Off("DestroyEffect", jet1.transform);
        jet1Script.PointEffectsAnim = Off("PointEffect", jet1.transform);

        var jet2 = Enemy("Jet2");
        var jet2Script = jet2.AddComponent<Jet2Script>();
        jet2Script.BulletTouchEffects = Off("Damage", 2, jet2.transform);
        jet2Script.BomberDestroyEffect = Off("DestroyEffect", jet2.transform);
        jet2Script.PointEffectsAnim = Off("PointEffect", jet2.transform);
        jet2Script.JetDestroyedSound = Off("DestroyedSound", jet2.transform);
        jet2Script.BulletTouchedSound = jet2.AddComponent<AudioSource>();
        jet2Script.EnemyRocketLaunch = Off("EnemyRocket", 5, jet2.transform);
        foreach (var rocket in jet2Script.EnemyRocketLaunch)
        {
            rocket.tag = "EnemyRocket";
            rocket.layer = enemy;
            Box(Box(rocket, 0.3f, 1), 0.3f, 1, trigger: false);
            rocket.AddComponent<RocketTranslateScript>();
            rocket.AddComponent<RocketTouchedMain>();
        }

        GameObject Item(string name, string tag)
        {
            var item = Box(Make(name, active: false, tag: tag), 1, 1);
            item.AddComponent<RocketTranslateScript>();
            var spawner = Make(name + "Spawner", 4.5f, 12, active: false);
            var items = spawner.AddComponent<ItemSpawner>();
            items.Item = item;
            items.rate = 30;
            return spawner;
        }

        var flight = Off("ReinforcementFlight");
        flight.AddComponent<ReinforcementScript>().RocketsLaunch = Off("ReinforcementRocket", 4, flight.transform);

        var jet = Box(Make("Jet", 0, -7, tag: "Player"), 1, 1, trigger: false);
        jet.AddComponent<Rigidbody2D>();
        jet.AddComponent<Animator>();
        jet.AddComponent<SpriteRenderer>();
        var fighter = jet.AddComponent<MainFighterScript>();
        var health = jet.AddComponent<MainFighterHealthScript>();
        jet.AddComponent<TouchMovementScript>().BoostEffect = Off("BoostEffect", jet.transform);
        jet.AddComponent<MovementScript>().character = jet;

        fighter.Bullet = bullet;
        fighter.BulletInstanTransform = Make("BulletPoint1", -0.3f, 1, jet.transform).transform;
        fighter.BulletInstantTransform2 = Make("BulletPoint2", 0.3f, 1, jet.transform).transform;
        fighter.GunFlames1 = Off("GunFlames1", jet.transform);
        fighter.GunFlames2 = Off("GunFlames2", jet.transform);
        fighter.BoostButton = Button("Boost", fighter.BoostEngineButton, false);
        fighter.ReinforcementButton = Button("Reinforcement", fighter.ReinforcementButtonPush, false);
        fighter.ReinforcementFighters = flight;
        fighter.ReinforcementPlace = Make("ReinforcementPlace", 0, -12).transform;
        fighter.ReinforcementExplodes = Off("ReinforcementExplodes");
        fighter.Rockets = Off("Rocket", 4, jet.transform);
        fighter.RocketButtonReady = Button("Rocket", fighter.RocketButton, false);
        fighter.RocketCountText = Label("RocketCount", "0");
        fighter.RocketExplodeEffect = Off("RocketExplodeEffect");
        fighter.GunSound = Off("GunSound");
        fighter.BoostReadyVoice = Off("BoostReadyVoice");
        fighter.RocketsReadyVoice = Off("RocketsReadyVoice");
        fighter.ReinforcementReadyVoice = Off("ReinforcementReadyVoice");
        Make("F16EngineSound").AddComponent<AudioSource>();

        health.Health75 = Make("Health75");
        health.Health50 = Make("Health50");
        health.Health25 = Make("Health25");
        health.Health0 = Make("Health0");
        health.DamagedEffect = Off("DamagedEffect", jet.transform);
        health.RepairProcessSound = Off("RepairProcessSound");
        health.StartWaitingEndAnim = Off("StartWaitingEndAnim");
        health.SelfDeadExplodeEffect = Off("SelfDeadExplodeEffect", jet.transform);
        Button("Pause", health.PauseButton);
        health.ResumeBut = Button("Resume", health.ResumeButton, false);
        health.RestartBut = Button("Restart", health.RestartButton, false);
        health.MainMenuBut = Button("MainMenu", health.MainMenuButton, false);
        health.QuitBut = Button("Quit", health.QuitButton, false);
        health.VolumeOnBut = Button("VolumeOn", health.VolumeOnButton);
        health.VolumeOffBut = Button("VolumeOff", health.VolumeOffButton);

        var score = Make("Score").AddComponent<AllScoreScript>();
        score.CurrentScoreText = Label("ScoreText", "0");
        score.BestScoreText = Label("BestText", "");
        score.NewWaveTextObject = Label("NewWaveText", "New wave").gameObject;
        score.RepairSpawner = Item("RepairItem", "RepairItem");
        score.BoostSpawner = Item("BoostItem", "BoostItem");
        score.RocketSpawner = Item("RocketItem", "RocketItem");
        score.ReinforcementSpawner = Item("ReinforcementItem", "Reinforcement");
        var enemies = new[] { bomber, jet1, jet2 };
        score.Wave = Enumerable.Range(0, 11).Select(i =>
        {
            var wave = Make("Wave" + i, (i % 3 - 1) * 3, 16, active: false);
            wave.AddComponent<BomberSpawner>().Bomber = enemies[i % 3];
            return wave;
        }).ToArray();
        score.NewWaveTexts = Enumerable.Range(1, 10).Select(i => Label("Wave" + i + "Text", "Wave " + (i + 1), false).gameObject).ToArray();

        Box(Make("Destroyer", 0, -13), 12, 2).AddComponent<Destroyer>();
        Box(Make("BulletDestroyer", 0, 12, tag: "BulletDestroyer"), 12, 4);
        Box(Make("MapDestroyer", 0, -31, tag: "MapDestroyer"), 12, 2);
        var back = Make("BackVector", 0, 20).transform;
        for (int i = 0; i < 2; i++)
            Box(Make("Map" + (i + 1), 0, i * 20), 11, 20).AddComponent<MapMovementScript>().BackVector = back;
    }

    public static void Samples()
    {
        Host.Buttons.Clear();
        var wheel = Make("Wheel", -3, 0);
        wheel.AddComponent<Rigidbody>();
        var controller = wheel.AddComponent<ExampleWheelController>();
        controller.acceleration = 5;
        controller.motionVectorRenderer = Make("MotionVector", parent: wheel.transform).AddComponent<Renderer>();
        var hose = Make("Hose", 2, 3);
        hose.AddComponent<ParticleSystem>().size = new Vector2(1, 8);
        hose.AddComponent<ParticleCollision>();
        var fire = Box(Make("Fire", 2, 0), 1, 1);
        fire.AddComponent<ParticleSystem>();
        fire.AddComponent<ExtinguishableFire>();
        Make("Decal", 0, -3).AddComponent<DecalDestroyer>();
    }
}
