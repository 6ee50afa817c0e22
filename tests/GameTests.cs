/*
 * Each test lays out the start's scene through Reset, then drives it frame by frame with set mouse
 * positions and clicks, and checks positions, velocities, the number of pocket objects and the
 * strings GUI.drawn collected in the last frame. Engine, Input, Screen and GUI keep their state in
 * static fields, so every test first calls Reset to restore play, the screen size and a fresh
 * scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, played through the scene that the start lays out.
public class GameTests {
	/// <summary>
	/// The single frame runs every component's Start before the test's first step.
	/// </summary>
	static void  Reset (){
		Engine.playing = true;
		Screen.width = 800;
		Screen.height = 600;
		Application.layout = Game.Layout;
		Application.LoadLevel(0);
		Input.mousePosition = new Vector3(0, 100, 0);
		Engine.Frame();
	}

	static GameObject  Find (string name){ return Engine.objects.First(o => o.name == name); }

	static int  Pockets (){ return Engine.objects.Count(o => o.name == "pocket"); }

	/// <summary>
	/// Frame clears released at its end, so the click counts for this frame only.
	/// </summary>
	static void  Click (float x, float y){
		Input.mousePosition = new Vector3(x, y, 0);
		Input.released = true;
		Engine.Frame();
	}

	[Fact]
	public void  MouseYAimsTheBaconAlongZWithinItsRange (){
		Reset();
		foreach (var (y, z) in new[] { (130f, -594f), (180f, -590f), (0f, -604f) }){
			Input.mousePosition = new Vector3(0, y, 0);
			Engine.Frame();
			Assert.Equal(z, Find("bacon").transform.position.z, 3);
		}
	}

	[Fact]
	public void  EachClickPushesTheBaconAndSpendsAPokeUntilNoneRemain (){
		Reset();
		for (int left = 3; left >= -1; left--){
			Click(400, 100);
			// Max holds the expected count at 0 once the pokes run out, since the last two clicks
			// find none left.
			Assert.Contains("AVAILABLE BACON POKES " + System.Math.Max(left, 0) + "  SCORE 0", GUI.drawn);
			Assert.InRange(Find("bacon").transform.position.x, -10, 0);
		}
		Assert.Equal(-640, Find("bacon").rigidbody.velocity.x, 3);
	}

	[Fact]
	public void  TheDuckEasesOutAlongZAndTurnsEveryThreeSeconds (){
		Reset();
		var duck = Find("duck").transform;
		Assert.Equal(-603.6, duck.position.z, 3);
		// Play rounds 2.98 / 0.02 to 149 frames.
		Engine.Play(2.98f);
		Assert.InRange(duck.position.z, -594.1, -594);
		Engine.Play(3);
		Assert.InRange(duck.position.z, -604, -603.9);
	}

	[Fact]
	public void  TheBaconTouchingTheDuckGivesItTheBaconsXVelocity (){
		Reset();
		Click(0, 0);
		Engine.Play(0.1f);
		Assert.Equal(new Vector3(-160, 0, 0), Find("duck").rigidbody.velocity);
	}

	[Fact]
	public void  ADuckInAPocketScoresOnceAndRemovesItButTheBaconDoesNot (){
		Reset();
		Click(0, 0);
		// The loop ends on the frame a pocket disappears, or after 50 frames.
		for (int i = 0; i < 50 && Pockets() == 3; i++) Engine.Frame();
		Find("bacon").transform.position = new Vector3(-80, 0, -592);
		Engine.Frame();
		Assert.Equal(2, Pockets());
		Assert.Contains("AVAILABLE BACON POKES 3  SCORE 1", GUI.drawn);
	}

	[Fact]
	public void  TheGameIsOverFiveSecondsAfterTheLastPokeAndScoresNoMore (){
		Reset();
		for (int i = 0; i < 4; i++) Click(400, 1000);
		Assert.Contains("NO MORE DONKEY POKING PLEASE", GUI.drawn);
		Engine.Play(4.9f);
		Assert.Equal(4, GUI.drawn.Count);
		Engine.Play(0.1f);
		Find("duck").transform.position = new Vector3(-40, 0, -600);
		Engine.Frame();
		Assert.Equal(2, Pockets());
		Assert.Contains("GAME OVER. FINAL SCORE 0", GUI.drawn);
	}

	[Fact]
	public void  PlayAgainLaysTheSceneOutAnew (){
		Reset();
		Click(0, 0);
		Engine.Play(1);
		for (int i = 0; i < 3; i++) Click(0, 0);
		Engine.Play(6);
		Assert.Contains("GAME OVER. FINAL SCORE 3", GUI.drawn);
		Click(290, 215);
		Engine.Frame();
		Assert.Equal("AVAILABLE BACON POKES 4  SCORE 0", GUI.drawn[0]);
		Assert.Equal(3, GUI.drawn.Count);
		Assert.Equal(3, Pockets());
	}

	[Fact]
	public void  QuitIsFoundWhereTheScreenScalesItAndEndsPlay (){
		Reset();
		// The clicks fall at GUI points (650, 625) and (1300, 50) before the matrix scale divides
		// them, as GUI y is Screen.height less mouse y.
		Screen.width = 1600;
		Screen.height = 1200;
		Click(650, 575);
		Assert.True(Engine.playing);
		Click(1300, 1150);
		Assert.False(Engine.playing);
	}

	[Fact]
	public void  TheSpinnerTurnsOneDegreeAboutXAndYEachFrame (){
		Reset();
		Engine.Play(1);
		// Play(1) gives 50 frames and Reset one more, so each angle reaches 51 degrees.
		Assert.Equal(new Vector3(51, 51, 0), Find("spinner").transform.eulerAngles);
	}
}
