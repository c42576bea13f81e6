// Each test builds the example's scene afresh and plays it through Game.Do, as the example's start does.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so this constructor rebuilds the scene every time.
	/// Parallel runs are turned off because Game and Engine keep static state.
	/// </summary>
	public GameTests () { Game.Build("Microphone"); }

	static GameObject Get (string name) { return Game.objects[name]; }

	static void Play (params string[] actions) { foreach (string action in actions) Game.Do(action); }

	/// <summary>
	/// Gives null when no texture has been set, testing the reference through Object's implicit
	/// bool.
	/// </summary>
	static string Shown (string name) { Texture t = Get(name).renderer.material.mainTexture; return t ? t.name : null; }

	static CamOrbit_Mouse Orbit () { return Get("Camera").GetComponent<CamOrbit_Mouse>(); }

	static Animator Covi () { return Get("Covi").GetComponent<Animator>(); }

	/// <summary>
	/// Busy means BtnChk_0.BtnState is set on the camera object.
	/// </summary>
	static bool Busy () { return Get("Camera").GetComponent<BtnChk_0>().BtnState; }

	[Fact]
	public void MusicTapStopsThenPlaysAgain () {
		Play("tap Music");
		Assert.Equal("music_off", Shown("Music"));
		Assert.False(Get("Bgm").audio.isPlaying);
		Play("tap Music");
		Assert.Equal("music_on", Shown("Music"));
		Assert.True(Get("Bgm").audio.isPlaying);
	}

	[Fact]
	public void DragTurnsCameraAndKeepsItsDistanceFromTarget () {
		// The first drag only sets where the hold starts. The second drag moves 10 pixels, which
		// the test expects to turn x by 0.5.
		Play("drag 100 100", "drag 110 100");
		Assert.Equal(0.5f, Orbit().x, 4);
		Vector3 p = Orbit().transform.position;
		// 16 is the camera's starting distance, from the z = -16 set in Build.
		Assert.Equal(16, Math.Sqrt(p.x * p.x + p.y * p.y + p.z * p.z), 3);
		Assert.True(p.x < 0);
		// The wait runs one frame with the button released, so the jump to 500 starts a new hold
		// and x stays at 0.5.
		Play("wait 0.02", "drag 500 100");
		Assert.Equal(0.5f, Orbit().x, 4);
	}

	[Fact]
	public void DragStopsAtYawLimits () {
		// The drag is far enough to reach the limit. The test expects x to stop at 10, and then at
		// -10.
		Play("drag 100 100", "drag 1000 100");
		Assert.Equal(10, Orbit().x);
		Play("drag -1000 100");
		Assert.Equal(-10, Orbit().x);
	}

	[Fact]
	public void TiltTurnsCameraOnlyPastDeadZone () {
		// A sideways tilt of 0.1 leaves x at 0, while 0.5 turns it to -0.5.
		Play("tilt 0.1 -0.2");
		Assert.Equal(0, Orbit().x);
		Play("tilt 0.5 -0.2");
		Assert.Equal(-0.5f, Orbit().x, 4);
		Assert.True(Orbit().transform.position.x < 0);
	}

	[Fact]
	public void MascotIdlesAndBlinks () {
		// The waits add up to 0.3, 1.3, 2.02, 2.08, 6.0 and 7.0 seconds, and each state is checked
		// at those times.
		Play("wait 0.3");
		Assert.Equal(1, Covi().GetInteger("Hi"));
		Play("wait 1");
		Assert.Equal(0, Covi().GetInteger("Hi"));
		Play("wait 0.72");
		Assert.True(Get("Eye").activeSelf);
		Play("wait 0.06");
		Assert.False(Get("Eye").activeSelf);
		Play("wait 3.92");
		Assert.Equal(1, Covi().GetInteger("Picket"));
		Play("wait 1");
		Assert.Equal(0, Covi().GetInteger("Picket"));
	}

	[Fact]
	public void MenuTapFiresFireworksAndMascotLoadsPage () {
		Play("tap Menu2");
		// Menu2 was placed at x = 4 * 2 - 6 = 2.
		Assert.Equal(2, Get("Fireworks").transform.position.x);
		Assert.True(Get("Fireworks").particleEmitter.emit);
		Assert.True(Get("Fireworks").audio.isPlaying);
		Assert.Equal(-1, Covi().GetInteger("Picket"));
		Play("wait 0.6");
		Assert.Equal(1, Covi().GetInteger("Carpet"));
		Assert.Equal(-1, Covi().GetInteger("Hi"));
		Assert.False(Get("Fireworks").particleEmitter.emit);
		Play("wait 0.2");
		Assert.Equal(1.3f, Covi().speed);
		Play("wait 2.8");
		// After 0.6 + 0.2 + 2.8 = 3.6 s the level is still 0, and one more 0.1 s wait brings it to
		// 2.
		Assert.Equal(0, Application.loadedLevel);
		Play("wait 0.1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MenuIgnoresTapsWhileBusyUntilFlagClears () {
		// The second tap is ignored while busy, so the scene number and the fireworks stay
		// Menu2's. The flag clears between frame 74 and frame 75, that is, between 1.48 s and 1.5
		// s.
		Play("tap Menu2", "tap Menu1");
		Assert.Equal(2, Get("Covi").GetComponent<CoviCtrl>().SceneNo);
		Assert.Equal(2, Get("Fireworks").transform.position.x);
		Play("wait 1.48");
		Assert.True(Busy());
		Play("wait 0.02");
		Assert.False(Busy());
	}

	[Fact]
	public void BalloonTapPlaysFireworksAndLoadsScene () {
		Play("tap Balloon");
		Assert.True(Get("Balloon").animation.isPlaying);
		Assert.Equal(4, Get("Fireworks").transform.position.y);
		Assert.True(Get("Fireworks").particleEmitter.emit);
		Play("wait 1.48");
		Assert.Equal(0, Application.loadedLevel);
		Play("wait 0.02");
		// 5 is the balloon's Scene_no, set in Build.
		Assert.Equal(5, Application.loadedLevel);
		Assert.False(Busy());
	}

	[Fact]
	public void BalloonIgnoredWhileBusy () {
		Play("tap Menu1", "tap Balloon");
		Assert.False(Get("Balloon").animation.isPlaying);
	}

	[Fact]
	public void PageButtonsLoadTheirPageAndPageMoveFlipsPanel () {
		Play("tap Page4");
		Assert.Equal(4, Application.loadedLevel);
		Play("tap PageMove");
		Assert.True(Get("PagePanel").activeSelf);
		Play("tap PageMove");
		Assert.False(Get("PagePanel").activeSelf);
	}

	[Fact]
	public void LetterTapPlaysOnlyThatLetter () {
		foreach (char letter in "abcdefghiJklmnopqrstuvwxyz") {
			// A fresh scene for each letter, so an earlier letter's animation and sound are not
			// still playing.
			Game.Build("Microphone");
			Play("tap " + letter);
			foreach (char other in "abcdefghiJklmnopqrstuvwxyz") {
				GameObject ani = Get("Ani_" + other);
				Assert.Equal(other == letter, ani.animation.isPlaying);
				Assert.Equal(other == letter, ani.audio.isPlaying);
			}
		}
	}

	[Fact]
	public void RecordThenPlayPlaysTheRecording () {
		Play("tap Record");
		Assert.True(Microphone.IsRecording("Microphone"));
		AudioClip clip = Get("Recorder").audio.clip;
		// The stub's Microphone.Start returns a clip with the length and frequency passed to it,
		// so these lines check the arguments the recorder used.
		Assert.Equal(10, clip.length);
		Assert.Equal(44100, clip.frequency);
		Assert.Equal("play_idle", Shown("Play"));
		Assert.Equal("record_active", Shown("Record"));
		Play("tap Play");
		Assert.False(Microphone.IsRecording("Microphone"));
		Assert.True(Get("Recorder").audio.isPlaying);
		Assert.Equal("play_active", Shown("Play"));
		Assert.Equal("record_idle", Shown("Record"));
		Play("send Recorder RecordIni");
		Assert.Equal("play_idle", Shown("Play"));
		Assert.Equal("record_idle", Shown("Record"));
		Assert.False(Get("Recorder").audio.isPlaying);
		Assert.Null(Get("Recorder").audio.clip);
	}

	[Fact]
	public void RecorderIgnoresPlayBeforeRecordingAndRecordWithoutMicrophone () {
		Play("tap Play");
		Assert.Null(Shown("Play"));
		// Rebuilt with no microphone names, so Microphone.devices is empty.
		Game.Build();
		Play("tap Record");
		Assert.Null(Shown("Record"));
		Assert.Null(Get("Recorder").audio.clip);
	}

	[Fact]
	public void EscapeQuits () {
		Play("key Escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PopupPlaysForwardFreezesAndPlaysBackward () {
		// Fetched once. The stub's indexer creates this state on first use and returns the same
		// object afterwards, so later reads see its changes.
		AnimationState state = Get("Popup").animation["popup"];
		Play("tap Yes");
		Assert.True(Get("Popup").animation.isPlaying);
		Assert.Equal(1, state.speed);
		Play("send Popup Stop");
		Assert.Equal(0, state.speed);
		Play("tap No");
		Assert.Equal(-1, state.speed);
		Play("tap Yes", "tap Close");
		Assert.Equal(-1, state.speed);
		foreach (string button in new[] { "No", "Close" }) {
			Play("tap Yes", "wait 1", "tap " + button, "wait 0.2");
			Assert.True(Get("Popup").animation.isPlaying);
			// The test expects 0.3, the clip's 0.5 s length less the 0.2 s waited at speed -1.
			Assert.Equal(0.3f, state.time, 3);
		}
	}

	[Fact]
	public void StoreButtonsOpenTheirPageThenQuit () {
		// Console output is swapped out to capture the printed lines, and the finally block
		// restores it even when an assertion fails.
		TextWriter screen = Console.Out;
		try {
			foreach (string button in new[] { "GoProWeb", "GoProWeb_main", "GoNewsStandWeb_main" }) {
				Game.Build("Microphone");
				StringWriter output = new StringWriter();
				Console.SetOut(output);
				Play("tap " + button);
				// The opens line must be followed, on a later line, by the quits line.
				Assert.Matches(@"opens https://play\.google\.com/store/apps/details\?id=\S+\n.*quits", output.ToString());
				Assert.True(Engine.quit);
			}
		} finally {
			Console.SetOut(screen);
		}
	}
}
