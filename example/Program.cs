// The host's part: builds the game's scenes in code, as Unity's scene files would hold them, and
// plays them with the stand-in's frame loop from commands read one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
  /// <summary>
  /// One frame is 1/30 s, so wait turns seconds into a count of frames: wait 1 runs 30 frames and
  /// wait 0.1 runs 3.
  /// </summary>
  private const float FrameTime = 1f / 30;

  private const string Help = "commands: wait SECONDS | touch X Y | release | escape | click X Y | hit TAG | enter CORNER | leave CORNER | show";

  /// <summary>
  /// Set each time LevelScene builds a level, so that State can report whether the car's body is
  /// kinematic; it is read only while the preload scene is up.
  /// </summary>
  private static Rigidbody car;

  /// <summary>
  /// The level's Timer, kept for State's timer field in the same way as car.
  /// </summary>
  private static Hbar bar;

  public static void Main() {
    string line;

    Start();
    while ((line = Console.ReadLine()) != null) {
      string output;

      try {
        // A missing word makes words[1] or words[2] throw IndexOutOfRangeException, and a number
        // that does not parse throws FormatException; both give the help line, while any other
        // exception leaves Main.
        output = Command(line);
      } catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
        output = Help;
      }
      Console.WriteLine(output);
      // State puts each effect on its own line after two spaces, so this finds an effect beginning
      // with quit, printed just above, and ends the program.
      if (output.Contains("\n  quit")) {
        return;
      }
    }
  }

  /// <summary>
  /// Loads the first scene and draws its first frame.
  /// </summary>
  public static void Start() {
    // Set before the first frame because Menu1 reads Screen in Awake; 1600x960 is twice Menu1's
    // 800x480 space, so its scale is 2 both ways and its buttons land at doubled positions.
    Screen.width = 1600;
    Screen.height = 960;
    // The keys are the names that Engine.Load and Application.LoadLevel take, so
    // LoadLevel("preload") builds LevelScene anew.
    Engine.Scenes["main"] = MainScene;
    Engine.Scenes["Menu"] = MenuScene;
    Engine.Scenes["preload"] = LevelScene;
    Engine.Load("main");
    // The first frame runs Awake, Start and OnGUI, so Engine.Drawn holds the main menu before any
    // command arrives.
    Engine.Frame(FrameTime);
  }

  /// <summary>
  /// Runs one command and returns the state line and the effects since the last state line. Points
  /// are screen pixels from the top left corner.
  /// </summary>
  public static string Command(string line) {
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);

    // An empty or all-space line has no words, so FirstOrDefault gives null and nothing runs.
    switch (words.FirstOrDefault()) {
      case null:
        return "";
      case "wait":
        // Math.Round picks the nearest whole number of frames, ties to even: wait 0.03 is 0.9
        // frames and runs 1, wait 5.5 runs 165, and zero or a negative time runs none but still
        // reports the state.
        for (var n = Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime); n > 0; n--) {
          Engine.Frame(FrameTime);
        }
        return State();
      case "touch":
        // The touch is Began only in the frame that Step runs; Engine.Frame turns it Stationary
        // afterwards.
        Engine.Touches.Add(new Touch { position = Point(words), phase = TouchPhase.Began });
        break;
      case "release":
        // Ended touches are seen by one frame and then removed, so release frees the drive and
        // gear buttons on the next Step.
        Engine.Touches.ForEach(t => t.phase = TouchPhase.Ended);
        break;
      case "escape":
        Engine.Keys.Add(KeyCode.Escape);
        break;
      case "click":
        Engine.Click = Point(words);
        break;
      case "hit":
        // The Car's trigger meets the first object with the given tag, e.g. hit wall meets Wall;
        // enter and leave move a corner sensor such as Ld into or out of the Spot tagged park.
        return Touching("Car", "OnTriggerEnter", words[1]);
      case "enter":
        return Touching(words[1], "OnTriggerEnter", "park");
      case "leave":
        return Touching(words[1], "OnTriggerExit", "park");
      case "show":
        return Show();
      default:
        return Help;
    }
    // touch, release, escape and click only queue input, which the single frame of Step consumes.
    return Step();
  }

  /// <summary>
  /// Runs the frame that takes the command's input.
  /// </summary>
  private static string Step() {
    Engine.Frame(FrameTime);
    return State();
  }

  /// <summary>
  /// Invariant culture, so that 1.5 parses with a dot whatever the machine's locale.
  /// </summary>
  private static Vector2 Point(string[] words) => new Vector2(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));

  /// <summary>
  /// The named object's trigger meets the first object with the tag; then a frame runs.
  /// </summary>
  private static string Touching(string name, string message, string tag) {
    var target = Engine.Objects.Find(o => o.name == name);
    var other = Engine.Objects.Find(o => o.tag == tag);

    // Find gives null when nothing matches; then no trigger is sent and no frame runs.
    if (target == null || other == null) {
      return "nothing here is named " + name + " or tagged " + tag;
    }
    // Wall and Spot both carry a Collider, which the scripts' OnTrigger methods receive.
    Engine.Trigger(target, message, other.GetComponent<Collider>());
    return Step();
  }

  private static string State() {
    var state = "scene " + Engine.Scene;

    // The level fields exist only in preload, where LevelScene has set car and bar.
    if (Engine.Scene == "preload") {
      // The countdown field is the second word of the first drawn countdown texture, e.g.
      // countdown3, or none when the last frame drew none.
      var countdown = Engine.Drawn.Find(d => d.StartsWith("texture countdown"));
      state += string.Format(CultureInfo.InvariantCulture,
          " level={0} frozen={1} countdown={2} F={3:0.00} reverse={4} paused={5} timer={6:0.00} face={7} crashed={8} won={9} timeover={10} park={11:0.00}",
          Menu1.levelgo, car.isKinematic, countdown?.Split(' ')[1] ?? "none", Foward.F, GearChange.ChangeOk, GameButton.PauseOk,
          bar.progress, Hbar.FaceC, Crack.CrackOver, Man.Win, Hbar.TimeOver, ParkCoundown.CoundownOk);
    }
    state += string.Concat(Engine.Effects.Select(e => "\n  " + e));
    // Cleared so that each effect is printed once, with the first state line that follows it.
    Engine.Effects.Clear();
    return state;
  }

  /// <summary>
  /// What the last frame drew, then every object: on or off, where, and its GUITexture if any.
  /// </summary>
  private static string Show() {
    // ToList makes a copy, so the object lines added below do not go into Engine.Drawn.
    var screen = Engine.Drawn.ToList();

    foreach (var o in Engine.Objects) {
      var image = o.GetComponent<GUITexture>();
      screen.Add($"{o.name} {(o.active ? "on" : "off")} at {o.transform.position} scale {o.transform.localScale}" + (image == null ? "" : $" guitexture {image.texture.name} at {image.pixelInset}"));
    }
    return string.Join("\n", screen);
  }

  /// <summary>
  /// Art and sound are blank placeholders that carry only a name, which is what Drawn, Effects and
  /// Show print.
  /// </summary>
  private static T Art<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

  /// <summary>
  /// pixelInset is in screen pixels from the top left, the same space as touch positions, so a
  /// touch inside the rect hits the image.
  /// </summary>
  private static GUITexture Image(GameObject o, string texture, float x, float y, float width, float height) {
    var image = o.AddComponent<GUITexture>();
    image.texture = Art<Texture2D>(texture);
    image.pixelInset = new Rect(x, y, width, height);
    return image;
  }

  private static void MainScene() {
    var menu = new GameObject("MainMenu").AddComponent<MainMenu>();

    menu.BackGround = Art<Texture2D>("BackGround");
    menu.StartSkin = Art<GUISkin>("StartSkin");
    menu.StartSkin2 = Art<GUISkin>("StartSkin2");
    menu.StartSkin3 = Art<GUISkin>("StartSkin3");
    menu.StartSkin4 = Art<GUISkin>("StartSkin4");
    menu.StartSkin5 = Art<GUISkin>("StartSkin5");
    menu.StartSkin6 = Art<GUISkin>("StartSkin6");
    menu.StartSkin7 = Art<GUISkin>("StartSkin7");
    // The tests click these positions doubled on the 1600x960 screen: Button1Pos (400, 200) is
    // clicked at 800 400 to open the level select.
    menu.Button1Pos = new Vector2(400, 200);
    menu.Button2Pos = new Vector2(400, 270);
    menu.Button3Pos = new Vector2(400, 340);
    menu.Button4Pos = new Vector2(400, 410);
    menu.Button1Size = new Vector2(160, 50);
    menu.Button2Size = new Vector2(160, 50);
    menu.Button6Pos = new Vector2(100, 100);
    menu.Button7Pos = new Vector2(100, 220);
    menu.ButtoncSize = new Vector2(100, 100);
    menu.Button5Pos = new Vector2(700, 100);
    menu.ButtonnewSize = new Vector2(100, 100);
    menu.ButtonmPos = new Vector2(700, 220);
    menu.ButtonzPos = new Vector2(700, 340);
    menu.ButtonmSize = new Vector2(100, 100);
    menu.Button8Pos = new Vector2(100, 410);
    menu.Button8Size = new Vector2(60, 60);
  }

  private static void MenuScene() {
    var levels = new GameObject("Levels");

    levels.AddComponent<Menu1>().StartSkin = Art<GUISkin>("LevelSkin");
    levels.AddComponent<LoadStage>();
  }

  /// <summary>
  /// The level for Menu1.levelgo: all 36 levels share this layout.
  /// </summary>
  private static void LevelScene() {
    var carObject = new GameObject("Car");
    var crack = carObject.AddComponent<Crack>();
    var drive = new GameObject("Drive");
    var gear = new GameObject("Gear");
    var pause = new GameObject("Pause");
    var pauseGui = new GameObject("PauseGui");
    var end = new GameObject("EndMenu").AddComponent<GameMenu>();
    var countdown = new GameObject("Countdown");
    var start = countdown.AddComponent<GameStart>();
    var coun = new GameObject("Coun");
    var parking = new GameObject("Parking");

    // Kept in the static car for State; a new Rigidbody replaces it on each level load.
    car = carObject.AddComponent<Rigidbody>();
    carObject.AddComponent<AudioSource>();
    carObject.AddComponent<Animation>();
    crack.myParticles = new GameObject("Sparks").AddComponent<ParticleSystem>();
    crack.CrackSound = Art<AudioClip>("crash");
    crack.NoSound = Art<AudioClip>("no");
    carObject.AddComponent<CrackAn>().CollectSound = Art<AudioClip>("crumple");
    new GameObject("Ld").AddComponent<ParkLd>();
    new GameObject("Rd").AddComponent<ParkRd>();
    new GameObject("Rup").AddComponent<ParkRup>();
    new GameObject("Lup").AddComponent<ParkLup>();
    // These tags are what hit TAG and the corner commands look up: wall for a crash, park for the
    // spot.
    new GameObject("Wall") { tag = "wall" }.AddComponent<Collider>();
    new GameObject("Spot") { tag = "park" }.AddComponent<Collider>();

    var camera = new GameObject("Camera");
    camera.transform.position = new Vector3(0, 10, -10);
    camera.AddComponent<DeadCam>();

    // The stop button covers x 1350 to 1550 and y 650 to 900, so the tests' touch at 1400 700
    // lands on it.
    drive.AddComponent<Foward>().StopButton = Image(drive, "C1", 1350, 650, 200, 250);
    var change = drive.AddComponent<FowardChange>();
    change.C1 = Art<Texture2D>("C1");
    change.C2 = Art<Texture2D>("C2");
    // The gear button covers x 1100 to 1300 and y 750 to 900, where the tests touch at 1150 800.
    gear.AddComponent<GearChange>().CButton = Image(gear, "Gear", 1100, 750, 200, 150);

    Image(pauseGui, "PauseGui", 400, 200, 800, 560);
    // The pause screen starts switched off; Engine.Frame skips scripts of inactive objects, and
    // Show reports it as off.
    pauseGui.active = false;
    pause.AddComponent<AudioSource>();
    var button = pause.AddComponent<GameButton>();
    // The pause button covers x 1450 to 1570 and y 30 to 150, where the tests touch at 1500 80.
    button.RetryButton = Image(pause, "PauseButton", 1450, 30, 120, 120);
    button.PauseGui = pauseGui;
    button.PauseSound = Art<AudioClip>("pause");

    end.StartSkin = Art<GUISkin>("EndSkin");
    end.MenuGui = Art<Texture2D>("Menu");
    end.RetryGui = Art<Texture2D>("Retry");
    end.NextGui = Art<Texture2D>("Next");
    end.ResumeGui = Art<Texture2D>("Resume");
    end.Button1Pos = new Vector2(250, 300);
    end.Button2Pos = new Vector2(400, 300);
    end.Button3Pos = new Vector2(550, 300);
    end.Button4Pos = new Vector2(400, 200);
    end.Button1Size = new Vector2(120, 50);
    end.Button2Size = new Vector2(160, 50);

    countdown.AddComponent<AudioSource>();
    start.countdown3 = Art<Texture2D>("countdown3");
    start.countdown2 = Art<Texture2D>("countdown2");
    start.CollectSound = Art<AudioClip>("beep");
    start.Button1Pos = new Vector2(400, 240);
    start.Button1Size = new Vector2(200, 200);

    bar = new GameObject("Timer").AddComponent<Hbar>();
    bar.TimeOk = 20;
    bar.pos = new Vector2(360, 20);
    bar.size = new Vector2(200, 20);
    bar.progressBarEmpty = Art<Texture2D>("BarEmpty");
    bar.progressBarEmpty2 = Art<Texture2D>("BarEmpty2");
    bar.progressBarFull = Art<Texture2D>("BarFull");

    var face = new GameObject("Face");
    Image(face, "face0", 740, 20, 120, 120);
    // DiamondTexture holds face0 to face5, the names that Show reports as the Face image's
    // texture.
    face.AddComponent<FaceGui>().DiamondTexture = Enumerable.Range(0, 6).Select(n => Art<Texture2D>("face" + n)).ToArray();

    Image(coun, "Coun", 600, 300, 400, 200);
    parking.AddComponent<GoCoundown>().Coun = coun;
    parking.AddComponent<ParkCoundown>();
    parking.AddComponent<Man>();

    // Fail starts at scale 4.5; the tests see it shrink by one unit a frame down to zero.
    new GameObject("Fail").AddComponent<FailAn>().transform.localScale = new Vector3(4.5f, 4.5f, 4.5f);
  }
}
