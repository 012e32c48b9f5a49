/*
 * Plays the game end to end through Program.Start and Program.Do and checks the scene names,
 * positions, scales, colours and alphas of the built objects. Every test begins with Run, which
 * rebuilds the menu, so no test inherits another's scene. All tests still share the static fields
 * of Engine and Input, which is why parallel runs are turned off below. Times in wait commands
 * become frames of 0.02 seconds, and every command adds one frame of its own.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game through Program and types what a player would.
public class GameTests {
	static GameObject O(string name) => Program.Find(name);
	static Vector3 P(string name) => O(name).transform.position;
	static string Scene => Engine.scenes[Application.loadedLevel];
	/// <summary>
	/// Each command runs its frames before the next starts, so the order of commands is the order
	/// of the player's actions.
	/// </summary>
	static void Run(params string[] commands) {
		Program.Start();
		foreach (var c in commands) Program.Do(c);
	}

	[Fact] public void PlayLoadsLevel1() {
		Run("press Play");
		Assert.Equal("Level1", Scene);
	}
	[Fact] public void QuitEndsTheGame() {
		Run("press Quit");
		Assert.True(Engine.quit);
	}
	[Fact] public void CreditsShowAndHideTogether() {
		// One frame, so every Start has run and the credits text is filled.
		Run("wait 0.02");
		Assert.StartsWith("Credits:", O("CreditsText").GetComponent<TextMesh>().text);
		Program.Do("press Credits");
		Assert.True(O("Panel").renderer.enabled && O("CreditsText").renderer.enabled);
		Program.Do("press Credits");
		Assert.False(O("Panel").renderer.enabled || O("CreditsText").renderer.enabled);
	}
	[Fact] public void TitleSlidesToGalutinisAndStops() {
		Run("wait 6");
		Assert.InRange(P("Title").x, -0.58f, -0.578f);
	}
	/// <summary>
	/// sk 1 expects the black mode: Juodi's renderer and collider on, Balti's off, the juoda
	/// material and texture, and red 0 in both the light and the camera background. sk 0 expects
	/// the reverse.
	/// </summary>
	static void Mode(int sk, string name) {
		bool[] On(string n) => new[] { O(n).renderer.enabled, O(n).collider.enabled };
		Assert.Equal(new[] { sk == 1, sk == 1, sk == 0, sk == 0 }, On("Juodi").Concat(On("Balti")));
		Assert.Equal(name, O("EndlessFall").renderer.material.name);
		Assert.Equal(name, O("KeistiSiena").renderer.material.mainTexture.name);
		Assert.Equal(1 - sk, O("KeistiSviesa").GetComponent<Light>().color.r);
		Assert.Equal(1 - sk, O("Camera").camera.backgroundColor.r);
	}
	[Fact] public void ClicksSwitchTheMode() {
		Run("press Play", "click 1");
		Mode(1, "juoda");
		Program.Do("click 0");
		Mode(0, "balta");
	}
	[Fact] public void TrapFadesToBlackAndReloads() {
		// move 1 0 runs one frame at Vertical 1, which is 0.1 units at the 5 a second shown below;
		// move 0 0 stops the player before the trap, and wait 1 runs 50 frames into the fade.
		Run("press Play", "move 1 0", "move 0 0", "enter Mirtis", "wait 1");
		Assert.InRange(GUI.color.a, 0.6f, 0.8f);
		Assert.Equal(0.1f, P("Player").x, 3);
		Program.Do("wait 0.3");
		Assert.Equal("Level1", Scene);
		// The reload rebuilds Level1, so the player is back at its starting x of 0.
		Assert.Equal(0, P("Player").x);
	}
	[Fact] public void EscapeLoadsMeniu() {
		Run("press Play", "key Escape");
		Assert.Equal("Meniu", Scene);
	}
	[Fact] public void TeleporterLoadsItsLevelOnlyIfItIsAScene() {
		Run("press Play", "enter Teleporter");
		Assert.Equal("Pabaiga", Scene);
		// Starts over, then sets a level name that is not in the scene list; Engine.Load prints a
		// message and returns, so the same Player object stays.
		Run("press Play");
		var player = O("Player");
		O("Teleporter").GetComponent<Teleporter>().levelis = "Nera";
		Program.Do("enter Teleporter");
		Assert.Same(player, O("Player"));
	}
	[Fact] public void EndTextRisesThenMeniuLoads() {
		Run("press Play", "enter Teleporter", "wait 5.5");
		Assert.InRange(P("Pabaiga").y, 2, 2.001f);
		Program.Do("wait 1");
		Assert.Equal("Meniu", Scene);
	}
	[Fact] public void SektiZaidejaStaysBehindThePlayer() {
		Run("press Play", "move 1 0.5");
		// Only x follows the player, 8 behind; y and z stay 0 even though the player starts at
		// height 1.
		Assert.Equal(new Vector3(P("Player").x - 8, 0, 0), P("SektiZaideja"));
	}
	[Fact] public void LabirintasPushesAndSinksUnderAStillPlayer() {
		Run("press Play", "wait 2", "enter Labirintas", "wait 2");
		Assert.Equal(12, P("Player").z);
		Assert.Equal(0, P("Labirintas").y);
		Program.Do("wait 3");
		Assert.True(P("Labirintas").y < 0);
		Program.Do("wait 6");
		Assert.Null(O("Labirintas"));
	}
	[Fact] public void MazintiSienaShrinksWithDistanceAndStops() {
		Run("press Play", "wait 0.02");
		Assert.Equal(0.9f, O("MazintiSiena").transform.localScale.y, 3);
		Program.Do("move 1 0");
		Program.Do("wait 0.98");
		Assert.Equal(0.45f, O("MazintiSiena").transform.localScale.y, 3);
		Program.Do("wait 1.5");
		Assert.InRange(O("MazintiSiena").transform.localScale.y, 0.05f, 0.1f);
	}
	[Fact] public void SlenkanciosSienosFollowTheXMovement() {
		Run("press Play", "move 1 0", "wait 0.5", "move -1 0", "move 0 0", "wait 0.5");
		Assert.Equal(0.25f, P("SlenkanciosSienos").z, 3);
	}
	[Fact] public void HintFadesOutAndTheNextIn() {
		// The enter frame plus the 49 frames of wait 0.98 make one second, after which the hint's
		// alpha is half.
		Run("press Play", "enter Tekstas", "wait 0.98");
		Assert.Equal(0.5f, O("Tekstas").GetComponent<TextMesh>().color.a, 3);
		Program.Do("wait 1");
		Assert.Null(O("Tekstas"));
		Assert.Equal(1, O("Tekstas2").GetComponent<TextMesh>().color.a, 3);
	}
	[Fact] public void PlayerMovesAtGreitisAndTheSlowZoneSlows() {
		// The move frame plus 49 from wait 0.98 make 50 frames, one second, so x reaches 5. After
		// entering the slow zone, another 50 frames at greitis 2 add 2 more, giving 7.
		Run("press Play", "move 1 0", "wait 0.98");
		Assert.Equal(5, P("Player").x, 3);
		Program.Do("enter MazintiGreiti");
		Program.Do("wait 0.98");
		Assert.Equal(7, P("Player").x, 3);
	}
	[Fact] public void RodytiSendsThePlayerBackByItsVelocity() {
		// 5 back by the last frame's 5 units a second, then this frame's step.
		Run("press Play", "move 1 0", "wait 0.98", "send Player Rodyti");
		Assert.Equal(0.1f, P("Player").x, 3);
	}
}
