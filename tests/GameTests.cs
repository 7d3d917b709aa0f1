/*
 * Runs the host's commands in-process through Program.Command and checks the state lines, effects
 * and Show's screen that come back, plus the PlayerPrefs file. Each test gets a fresh empty temp
 * file as PLAYERPREFS_FILE before Program.Start; the stub reloads prefs whenever that path
 * changes, so no unlock leaks from one test into the next. Because the scripts' statics and
 * Engine's lists outlive a scene load, the constructor also empties Touches, and Program.Start
 * reloads the main scene and runs its first frame. One test starts the built program as a separate
 * process to check that an unlock is read back from the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scenes that example/ builds with the host's commands, as a player types them, and reads
/// the state lines, effects and screen that the host prints.
/// </summary>
public class GameTests : IDisposable {
  /// <summary>
  /// GetTempFileName creates the file empty, so no level past 1 starts unlocked.
  /// </summary>
  private readonly string prefs = Path.GetTempFileName();

  public GameTests() {
    Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
    // Engine.Load drops objects and routines but not touches, so a touch still held when an
    // earlier test ended would press buttons here.
    Engine.Touches.Clear();
    Program.Start();
  }

  public void Dispose() {
    File.Delete(prefs);
  }

  /// <summary>
  /// Each command's output goes on its own line, so EndsWith checks the effects of the last
  /// command.
  /// </summary>
  private static string Run(params string[] commands) => string.Join("\n", commands.Select(Program.Command));

  /// <summary>
  /// Last, because Run joins several state lines and the latest timer is the one wanted.
  /// </summary>
  private static string Timer(string state) => Regex.Matches(state, @"timer=\S+").Last().Value;

  /// <summary>
  /// Start in the main menu, then the level's button in the level select, then the countdown.
  /// </summary>
  private static void Play(int level) {
    // Level buttons are Menu1's centers (80 plus 80 per column, 90 plus 100 per row) doubled:
    // level 10 is at 160 380. Then wait 3 outlasts the countdown, which frees the car after 3 s.
    Run("click 800 400", $"click {160 + ((level - 1) % 9 * 160)} {180 + ((level - 1) / 9 * 200)}", "wait 3");
  }

  private static string Win(int level) {
    Play(level);
    // 5.5 s with all four corners in passes the more than 5 s that Man needs.
    return Run("enter Ld", "enter Rd", "enter Rup", "enter Lup", "wait 5.5");
  }

  [Fact]
  public void MainMenuStartsOpensItsLinksAndQuits() {
    // Main menu buttons sit at their positions doubled: 800 540 is Button2Pos, 800 680 Button3Pos,
    // 200 820 Button8Pos and 800 820 Button4Pos.
    Assert.EndsWith("url market://details?id=com.example.CarKing", Run("click 800 540"));
    Assert.EndsWith("url https://play.google.com/store/apps/developer?id=Example+Studio", Run("click 800 680"));
    Assert.EndsWith("url https://www.facebook.com/ExampleStudio", Run("click 200 820"));
    Assert.EndsWith("quit", Run("click 800 820"));
    Assert.EndsWith("load Menu", Run("click 800 400"));
    // The Menu scene is built at the end of the click's frame, so one more frame draws its
    // buttons.
    Assert.Contains("button 1 skin LevelSkin", Run("wait 0.1", "show"));
  }

  [Fact]
  public void ChoosingLevelOneLoadsItsLevel() {
    Run("click 800 400");
    Assert.EndsWith("load preload", Run("click 160 180"));
    Assert.StartsWith("scene preload level=1 ", Run("wait 0.1"));
  }

  [Fact]
  public void CountdownHoldsTheCarAndTimerUntilItEnds() {
    Run("click 800 400", "click 160 180");
    Assert.Contains("frozen=True countdown=countdown3", Run("wait 1"));
    Assert.Contains("frozen=True countdown=countdown2", Run("wait 1"));
    Assert.Contains("frozen=True countdown=countdown2 F=0.00 reverse=False paused=False timer=0.00", Run("wait 0.8"));
    Assert.Contains("frozen=False countdown=none", Run("wait 0.2"));
  }

  [Fact]
  public void DriveButtonCountsHeldSecondsUntilReleased() {
    Play(1);
    // 61 frames of 1/30 s: the touch's own frame and the 60 of wait 2.
    Assert.Contains("F=2.03", Run("touch 1400 700", "wait 2"));
    Assert.Contains("guitexture C2", Run("show"));
    Assert.Contains("F=0.00", Run("release"));
    Assert.Contains("guitexture C1", Run("show"));
  }

  [Fact]
  public void GearFlipsOnceATouchAndReverseDrivesBackwards() {
    Play(1);
    Assert.Contains("reverse=True", Run("touch 1150 800", "wait 1", "release"));
    // Reverse counts down: 31 frames give -1.03.
    Assert.Contains("F=-1.03", Run("touch 1400 700", "wait 1"));
    Assert.Contains("reverse=False", Run("release", "touch 1150 800", "release"));
  }

  [Fact]
  public void TimerMovesTheFaceThroughItsBandsAndRunsOut() {
    Play(1);
    Assert.Contains("face=0", Run("wait 2"));
    Assert.Contains("face=1", Run("wait 3"));
    Assert.Contains("face=2", Run("wait 4"));
    Assert.Contains("face=3", Run("wait 4"));
    Assert.Contains("face=3 crashed=False won=False timeover=False", Run("wait 5"));
    Assert.Contains("frozen=True", Run("wait 2"));
    Assert.Contains("face=4 crashed=False won=False timeover=True", Run("wait 0.1"));
    var screen = Run("show");
    // A screen rect: bar.pos (360, 20) and height 20, doubled as the menus' are, give 720, 40 and
    // 40.
    Assert.Contains("texture BarFull at (720, 40, -400, 40)", screen);
    Assert.Contains("guitexture face4", screen);
    Assert.Contains("button Menu", screen);
  }

  [Fact]
  public void WallCrashEndsTheRunOnceAndShakesTheCamera() {
    Play(1);
    Assert.Contains("crashed=False", Run("hit park"));
    var crash = Run("hit wall");
    Assert.Contains("frozen=True", crash);
    Assert.Contains("face=4 crashed=True", crash);
    // All six effects come from the one frame of the hit, in this order.
    Assert.EndsWith("\n  sound crash\n  vibrate\n  particles Sparks\n  sound no\n  animation CarAn\n  sound crumple", crash);
    var camera = Engine.Objects.Find(o => o.name == "Camera").transform;
    var shaking = Run("wait 1.5");
    Assert.DoesNotContain("animation", shaking);
    var position = camera.position;
    Run("wait 0.1");
    Assert.NotEqual(position, camera.position);
    // Equal timers show that the clock stopped once the car crashed.
    Assert.Equal(Timer(shaking), Timer(Run("wait 0.5")));
    position = camera.position;
    Run("wait 0.1");
    Assert.Equal(position, camera.position);
    var screen = Run("show");
    Assert.Contains("button Retry", screen);
    Assert.DoesNotContain("button Next", screen);
  }

  [Fact]
  public void EscapePausesUntilResume() {
    Play(1);
    var pause = Run("wait 1", "escape");
    Assert.Contains("paused=True", pause);
    Assert.EndsWith("\n  sound pause", pause);
    var paused = Run("wait 1");
    Assert.Contains("frozen=True", paused);
    Assert.Equal(Timer(pause), Timer(paused));
    var screen = Run("show");
    Assert.Contains("PauseGui on", screen);
    // The end menu's Button4Pos (400, 200) as the center of a 160 by 50 button, doubled: 640 350
    // and 320 by 100, so the click at 800 400 below hits it.
    Assert.Contains("button Resume skin EndSkin at (640, 350, 320, 100)", screen);
    Assert.Contains("frozen=False countdown=none F=0.00 reverse=False paused=False", Run("click 800 400", "wait 0.1"));
    Assert.Contains("PauseGui off", Run("show"));
  }

  [Fact]
  public void NoPauseAfterTheRunHasEnded() {
    Play(1);
    Run("hit wall");
    // 1500 80 is on the pause button's image, which covers 1450 to 1570 and 30 to 150.
    var late = Run("escape", "touch 1500 80", "wait 0.1", "release");
    Assert.DoesNotContain("paused=True", late);
    Assert.DoesNotContain("sound pause", late);
  }

  [Fact]
  public void ParkingAllFourCornersForFiveSecondsWins() {
    Play(1);
    Assert.Contains("Coun on", Run("enter Ld", "enter Rd", "enter Rup", "enter Lup", "show"));
    Assert.Contains("won=False", Run("wait 4.8"));
    Assert.Contains("frozen=True countdown=none F=0.00 reverse=False paused=False", Run("wait 0.3"));
    Assert.Contains("face=5 crashed=False won=True", Run("wait 0.1"));
    var screen = Run("show");
    Assert.Contains("button Next", screen);
    Assert.Contains("Coun off", screen);
    // Man stores the next level's unlock under level2go, and the stub's SetInt writes it to the
    // file at once.
    Assert.Contains("level2go=1", File.ReadAllText(prefs));
  }

  [Fact]
  public void ACornerLeavingResetsTheParkingCount() {
    Play(1);
    Run("enter Ld", "enter Rd", "enter Rup", "enter Lup", "wait 3");
    Assert.Contains("park=0.00", Run("leave Rup"));
    Assert.Contains("Coun off", Run("show"));
    Assert.Contains("won=False", Run("enter Rup", "wait 4"));
  }

  [Fact]
  public void EndMenuMovesOnRetriesAndLeaves() {
    Win(1);
    // End menu buttons doubled: 1100 600 is Button3Pos (550, 300), 800 600 is Button2Pos and 500
    // 600 is Button1Pos.
    Assert.EndsWith("load preload", Run("click 1100 600"));
    Run("wait 3", "hit wall");
    Assert.EndsWith("load preload", Run("click 800 600"));
    Assert.Contains("level=2 frozen=True countdown=none F=0.00 reverse=False paused=False timer=0.00 face=0 crashed=False", Run("wait 0.1"));
    Assert.EndsWith("load Menu", Run("escape", "click 500 600"));
  }

  [Fact]
  public void NextDoesNothingPastLevelThirtySix() {
    // Unlocks level 36 so that its button is drawn; its center doubles to 1440 780.
    File.WriteAllText(prefs, "level36go=1\n");
    Assert.Contains("won=True", Win(36));
    Assert.DoesNotContain("\n  load", Run("click 1100 600"));
    Assert.Contains("level=36", Run("wait 0.1"));
    Assert.DoesNotContain("level37go", File.ReadAllText(prefs));
  }

  [Fact]
  public void AnUnlockSurvivesARestart() {
    Win(1);
    // Starts the built host as a separate process on the same file; 320 180 is level 2's button,
    // which loads only if the unlock was read back.
    var start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true };
    start.Environment["PLAYERPREFS_FILE"] = prefs;
    using var restarted = Process.Start(start);
    restarted.StandardInput.Write("click 800 400\nclick 320 180\n");
    restarted.StandardInput.Close();
    Assert.EndsWith("load preload", restarted.StandardOutput.ReadToEnd().Trim());
  }

  [Fact]
  public void LockedLevelsAndClicksBesideTheButtonsDoNothing() {
    // A click on no button gives the bare state line and no effects.
    Assert.Equal("scene main", Run("click 20 20"));
    Assert.Equal("scene Menu", Run("click 800 400", "click 320 180").Split('\n').Last());
    Assert.DoesNotContain("button 2 ", Run("show"));
    Play(1);
    Run("hit wall");
    Assert.DoesNotContain("\n  load", Run("click 800 200"));
  }

  [Fact]
  public void FailShrinksOneUnitAFrameToZero() {
    Run("click 800 400", "click 160 180");
    // touch 1 1 runs the level's first frame and wait 0.03 rounds to one more, so two frames take
    // the scale from 4.5 down to 2.5.
    Assert.Contains("Fail on at (0.00, 0.00, 0.00) scale (2.50, 2.50, 2.50)", Run("touch 1 1", "wait 0.03", "show"));
    Assert.Contains("Fail on at (0.00, 0.00, 0.00) scale (0.00, 0.00, 0.00)", Run("wait 0.1", "show"));
  }
}
