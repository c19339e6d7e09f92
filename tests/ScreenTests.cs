/*
 * Checks the game's GUI screens through the drawing that Host records: briefings, the enemy
 * counter and timer, the finish and death screens, credits, level select, the pause menu and
 * music, the missile ending, the radar and screenshots. Each test builds the screen object, steps
 * frames, and reads Host.Drawn for texts, rects and images. It presses labelled buttons with
 * Host.Click and checks the outcome through Host.LevelsLoaded, Time.timeScale, PlayerPrefs and
 * static flags such as GlobalVar.canMove and MoveAround.reged. Tests covering several cases call
 * Host.Reset at the start of each.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : LevelTest
{
	[Fact]
	public void J1_BriefingFreezesPlayUntilOk()
	{
		// Every type whose name contains Briefing is tested; pinning the count at 20 makes a new
		// or renamed briefing class fail here until the count is updated.
		Type[] briefings = typeof(MoveAround).Assembly.GetTypes().Where(t => t.Name.Contains("Briefing")).ToArray();
		Assert.Equal(20, briefings.Length);
		foreach (Type briefing in briefings)
		{
			Host.Reset();
			// The frame rate is cleared to -1 so the later value of 50 proves that the briefing
			// sets it.
			Application.targetFrameRate = -1;
			MoveAround.reged = false;
			Host.Make("Briefing", "Untagged", briefing);
			Step();
			if (briefing == typeof(MissionBriefing_CampFaronton))
			{
				// Registration stays in force: nothing shows until the flag is set.
				Assert.Empty(Host.Drawn);
				Assert.Equal(1, Time.timeScale);
				MoveAround.reged = true;
				Step();
			}
			// Once shown, a briefing sets 50 fps, draws a 400 by 400 window at (312, 184) titled
			// Mission Briefing, freezes time and blocks movement; Ok restores both, and the window
			// is gone a frame later.
			Assert.Equal(50, Application.targetFrameRate);
			Assert.Equal(new Rect(312, 184, 400, 400), Host.Drawn[0].Rect);
			Assert.Contains("Mission Briefing", Host.Drawn[0].Text);
			Assert.Equal(0, Time.timeScale);
			Assert.False(GlobalVar.canMove);
			Host.Click("Ok");
			Step();
			Assert.Equal(1, Time.timeScale);
			Assert.True(GlobalVar.canMove);
			Step();
			Assert.Empty(Host.Drawn);
		}
		MoveAround.reged = false;
	}

	[Fact]
	public void J2_CounterCountsDownToMissionComplete()
	{
		GameObject[] enemies = { Make("Turret", V(0, 0, 50), "Enemy", typeof(ExplodeOnImpact)), Make("Turret", V(0, 0, 90), "Enemy", typeof(ExplodeOnImpact)) };
		foreach (GameObject e in enemies) Script(e, typeof(ExplodeOnImpact)).explosion = Fab("Boom");
		Make("Engine", "Player", typeof(CharacterController), typeof(MoveAround));
		Step();
		// The total comes from the enemies present at the start. Each playerProjo hit lowers the
		// remaining count, and at zero the text switches and IsDone is set.
		Assert.True(Host.Shows("2 Remaining Of 2"));
		Touch(enemies[0], Make("Shot", "playerProjo"));
		Step();
		Assert.True(Host.Shows("1 Remaining Of 2"));
		Assert.False(ExplodeOnImpact.IsDone);
		Touch(enemies[1], Make("Shot", "playerProjo"));
		Step();
		Assert.True(Host.Shows("Mission complete, find escape portal"));
		Assert.True(ExplodeOnImpact.IsDone);
	}

	[Fact]
	public void J3_FinishShowsFrozenTimeSavesProgressAndLoads()
	{
		foreach (string button in new[] { "Restart Level", "Quit" })
		{
			// The timer shows minutes, seconds and hundredths: 75.4375 s is 1 minute, 15 seconds
			// and 43 hundredths, truncated.
			Host.Reset(level: 4);
			GameObject portal = Trigger("Portal", typeof(EndScene)), player = Player(), tank = Make("Tank", "Tank");
			Make("Hover_Tank");
			ExplodeOnImpact.IsDone = false;
			Host.Step(1, 75.4375f);
			Assert.True(Host.Shows("Timer   01:15:43"));

			// Before IsDone the portal ignores the player; after it, a contact from the tank
			// clears CanShoot and removes the Hover_Tank between 9.9 s and 10.1 s.
			Touch(player, portal);
			Step();
			Assert.False(Host.Shows("Finished"));
			ExplodeOnImpact.IsDone = true;
			FindClosestEnemy.CanShoot = true;
			Touch(tank, portal);
			Assert.False(FindClosestEnemy.CanShoot);
			Run(9.9f);
			Assert.NotNull(GameObject.Find("Hover_Tank"));
			Run(0.2f);
			Assert.Null(GameObject.Find("Hover_Tank"));

			// The finish text is frozen and still matches one second later. Finishing saves the
			// speed and sets Finished Level to the current level plus one, 4 giving 5; a later
			// finish does not lower a higher stored value of 9.
			MoveAround.speed = 55;
			Touch(player, portal);
			Step();
			string shown = Host.Drawn.Single(c => c.Text.Contains("Finished This Level In:")).Text;
			Run(1);
			Assert.True(Host.Shows(shown));
			Assert.Equal(55, PlayerPrefs.GetFloat("Speed"));
			Assert.Equal(5, PlayerPrefs.GetInt("Finished Level"));
			PlayerPrefs.SetInt("Finished Level", 9);
			Touch(player, portal);
			Assert.Equal(9, PlayerPrefs.GetInt("Finished Level"));

			// Restart reloads level 4 and Quit loads level 2, and either one leaves time running
			// at scale 1.
			Host.Click(button);
			Step();
			Assert.Equal(button == "Quit" ? 2 : 4, Host.LevelsLoaded.Single());
			Assert.Equal(1, Time.timeScale);
		}
	}

	[Fact]
	public void J4_DeathScreenRestartsOrQuits()
	{
		foreach (Type screen in new[] { typeof(DeadGUI), typeof(DeadGUIWeb) })
			foreach (string button in new[] { "Restart Level", "Quit" })
			{
				Host.Reset(level: 3);
				ExplodeOnImpact.dead = false;
				Host.Make("HUD", "Untagged", screen);
				Step();
				Assert.Empty(Host.Drawn);
				ExplodeOnImpact.dead = true;
				MoveAround.speed = 33;
				Step();
				Assert.True(Host.Shows("Now You're Dead."));
				Host.Click(button);
				Step();
				// Restart loads level 3 on both screens. Quit loads level 2 on DeadGUI, but on
				// DeadGUIWeb it loads nothing and opens one entry instead; only DeadGUI saves the
				// speed key.
				bool web = screen == typeof(DeadGUIWeb), quit = button == "Quit";
				Assert.Equal(quit && web ? new int[0] : new[] { quit ? 2 : 3 }, Host.LevelsLoaded);
				Assert.Equal(quit && web ? 1 : 0, Host.Opened.Count);
				Assert.Equal(!web, PlayerPrefs.HasKey("Speed"));
			}
	}

	[Fact]
	public void J5_CreditsPlayAgainLoadsFirstLevel()
	{
		var credits = (CreditsGUI)Host.Make("Credits", "Untagged", typeof(CreditsGUI)).GetComponent(typeof(CreditsGUI));
		credits.controlTexture = new Texture2D(2, 2);
		Step();
		Assert.Same(credits.controlTexture, Host.Drawn[0].Image);
		Host.Click("Play Again");
		Step();
		Assert.Equal(new[] { 0 }, Host.LevelsLoaded);
	}

	[Fact]
	public void J6_LevelListFromFinishedLevel()
	{
		foreach (int finished in new[] { 0, 3 })
		{
			Host.Reset();
			// With no saved Finished Level only level 1 is listed, and with 3 the list runs from 1
			// to 3; each entry loads the level of its number.
			if (finished > 0) PlayerPrefs.SetInt("Finished Level", finished);
			Host.Make("Menu", "Untagged", typeof(PopupUsage));
			Step();
			Assert.Equal(new[] { "UnLocked Levels" }, Host.Drawn.Select(c => c.Text));
			Host.Click("UnLocked Levels");
			Step();
			string[] entries = finished == 0 ? new[] { "1" } : new[] { "1", "2", "3" };
			Assert.Equal(new[] { "UnLocked Levels" }.Concat(entries), Host.Drawn.Select(c => c.Text));
			Host.Click(entries.Last());
			Step();
			Assert.Equal(new[] { entries.Length }, Host.LevelsLoaded);
		}
	}

	[Fact]
	public void J7_PauseMenuAndMusic()
	{
		Host.Reset(level: 6);
		GameObject music = Make("Music Score", "Untagged", typeof(MusicScore));
		// A one-second clip is restarted when it ends, so 1.1 s gives two plays.
		Get<MusicScore>(music).clips = new[] { new AudioClip { length = 1 } };
		// BuildLevel supplies the menu object for each loaded level and is called once by hand
		// here for level 6.
		Host.BuildLevel = level => Make("Menu", "Untagged", typeof(QuitScrpt));
		Host.BuildLevel(6);
		Step();
		Assert.True(music.audio.isPlaying);
		Assert.Equal(0.3f, music.audio.volume);
		Run(1.1f);
		Assert.Equal(2, music.audio.plays);

		// Escape pauses the game: time stops, the escape flag rises, the speed is saved and the
		// menu shows.
		Host.Press(KeyCode.Escape);
		MoveAround.speed = 44;
		Step();
		Assert.Equal(0, Time.timeScale);
		Assert.True(MusicScore.escape);
		Assert.Equal(44, PlayerPrefs.GetFloat("Speed"));
		Assert.True(Host.Shows("(ESC to continue)"));
		Rect slider = Host.Drawn.Single(c => c.Kind == "Slider").Rect;
		// Clicking 80 px into the slider sets the volume to 0.8, written both to the music source
		// and to the Volume preference.
		Host.Click(slider.x + 80, slider.y + 5);
		Step();
		Assert.Equal(0.8f, music.audio.volume, 3);
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("Volume"), 3);
		Host.Press(KeyCode.Escape);
		Step();
		Assert.Equal(1, Time.timeScale);
		Assert.False(MusicScore.escape);
		Assert.False(Host.Shows("(ESC to continue)"));

		// Each menu button closes the menu; together the buttons load levels 6, 0 and 2, and the
		// music object survives all three loads.
		foreach (string button in new[] { "Restart Level", "New Game", "Quit" })
		{
			Host.Press(KeyCode.Escape);
			Step();
			Host.Click(button);
			Step(2);
			Assert.False(MusicScore.escape || Host.Shows("Music Volume"));
		}
		Assert.Equal(new[] { 6, 0, 2 }, Host.LevelsLoaded);
		Assert.True(music);

		Host.Reset();
		// A saved Volume of 0.6 is applied to a new score. MusicPause keeps its source silent, and
		// PreLoadAudio stops its source between 0.9 s and 1.1 s.
		PlayerPrefs.SetFloat("Volume", 0.6f);
		GameObject again = Make("Music Score", "Untagged", typeof(MusicScore)), paused = Make("Pause", "Untagged", typeof(MusicPause));
		GameObject preload = Make("Preload", "Untagged", typeof(PreLoadAudio));
		Get<MusicScore>(again).clips = new[] { new AudioClip { length = 9 } };
		preload.audio.Play();
		Run(0.9f);
		Assert.Equal(0.6f, again.audio.volume);
		Assert.False(paused.audio.isPlaying);
		Assert.True(preload.audio.isPlaying);
		Run(0.2f);
		Assert.False(preload.audio.isPlaying);
	}

	[Fact]
	public void J8_MissileEndingRunsItsStepsAtTheirTimes()
	{
		Host.Reset(level: 3);
		NukeEndScene.display = false;
		GameObject end = Trigger("Portal", typeof(NukeEndScene)), player = Player();
		var mat = new Material();
		Script(end, typeof(NukeEndScene)).mat = mat;
		GameObject cam3 = Make("Camera3", "Untagged", typeof(Camera)), cam4 = Make("Camera4", "Untagged", typeof(Camera)), cube = Make("Camera4Cube");
		Make("Hover_Tank");
		Make("Main Camera");
		Make("Music Score");
		GameObject escape = Make("EscapePortal", V(50, 0, 0));
		GameObject nuke = Make("Nuke", V(0, 0, 100), "Untagged", typeof(Rigidbody), typeof(NukeStray));
		nuke.rigidbody.isKinematic = true;
		GameObject[] meshes = { Child(nuke, "Mesh"), Child(nuke, "Mesh_005") };
		foreach (GameObject m in meshes) m.renderer.enabled = false;
		Script(nuke, typeof(NukeStray)).explosion = Fab("Boom");
		GameObject nukeCam = Make("NukeCam", V(100, 0, 100), "Untagged", typeof(Camera), typeof(NukeCamera));
		Script(nukeCam, typeof(NukeCamera)).target = nuke.transform;
		cam3.camera.enabled = cam4.camera.enabled = cube.renderer.enabled = false;

		// 125.375 s shows as 02:05:37, with the hundredths truncated. The disabled nuke camera
		// already faces the nuke, looking from x 100 toward x 0, so its forward is -x.
		Host.Step(1, 125.375f);
		Assert.True(Host.Shows("Timer   02:05:37"));
		Assert.False(nukeCam.camera.enabled);
		Near(V(-1, 0, 0), nukeCam.transform.forward);
		Assert.False(meshes[0].renderer.enabled);

		ExplodeOnImpact.IsDone = true;
		MoveAround.speed = 61;
		// Finishing with IsDone saves the speed, enables Camera3, sets NukeStray.go and freezes
		// the player; a frame later the nuke meshes show and the nuke flies at -120 along z.
		Touch(player, end);
		Assert.Equal(61, PlayerPrefs.GetFloat("Speed"));
		Assert.True(cam3.camera.enabled && NukeStray.go && MoveAround.freeze);
		Step();
		Assert.True(meshes[0].renderer.enabled && meshes[1].renderer.enabled);
		Near(V(0, 0, -120), nuke.rigidbody.velocity);
		// Camera4 and its cube switch on between 4.18 s and 4.38 s. The cube gets the given
		// material by 4.78 s, when the music object is also gone; the end text appears between
		// 9.58 s and 9.78 s.
		Run(4.18f);
		Assert.False(cam4.camera.enabled);
		Run(0.2f);
		Assert.True(cam4.camera.enabled && cube.renderer.enabled);
		Assert.Null(cube.renderer.material);
		Run(0.4f);
		Assert.Same(mat, cube.renderer.material);
		Assert.Null(GameObject.Find("Music Score"));
		Run(4.8f);
		Assert.False(Host.Shows("THE END"));
		Run(0.2f);
		Assert.True(Host.Shows("Real Smart...Now Everybody Is Dead!\n\n(THE END)"));
		// Quit loads level 4 and sets the time scale back to 1.
		Host.Click("Quit");
		Step();
		Assert.Equal(new[] { 4 }, Host.LevelsLoaded);
		Assert.Equal(1, Time.timeScale);
		// As a finish left through the pause menu leaves it; the scene loaded again starts clear.
		NukeEndScene.display = true;
		foreach (string name in new[] { "Camera3", "Main Camera", "Camera4", "Camera4Cube" }) Make(name);
		Trigger("Portal", typeof(NukeEndScene));
		Step();
		Assert.True(Host.Shows("Timer   00:00:02"));
		Assert.False(Host.Shows("THE END"));

		// A nuke reaching the player plays the escape portal's sound and explodes there on the
		// next frame: the Boom clone sits at the portal's position.
		Host.Reset();
		player = Player();
		escape = Make("EscapePortal", V(50, 0, 0));
		nuke = Make("Nuke", "Untagged", typeof(Rigidbody), typeof(NukeStray));
		Script(nuke, typeof(NukeStray)).explosion = Fab("Boom");
		Step();
		Touch(nuke, player);
		Assert.True(escape.audio.isPlaying);
		Step();
		Assert.False(nuke);
		Near(escape.transform.position, GameObject.Find("Boom(Clone)").transform.position);
	}

	[Fact]
	public void J9_RadarDrawsBlipsForEnemiesInRange()
	{
		GameObject player = Player();
		Make("Near", V(0, 0, 100), "Enemy", typeof(EnemyAI));
		Make("Chaser", V(30, 0, 0), "Enemy", typeof(EnemyAI));
		Make("Far", V(0, 0, 1000), "Enemy", typeof(EnemyAI));
		var radar = (Radar)Host.Make("Radar", "Untagged", typeof(Radar)).GetComponent(typeof(Radar));
		radar.centerObject = player.transform;
		radar.radarBG = new Texture2D(1, 1);
		radar.blip = new Texture2D(1, 1);
		radar.blipChasing = new Texture2D(1, 1);
		Step();
		Host.Control[] drawn = Host.Drawn.ToArray();
		// The far enemy at 1000 gets no blip, so only the background and two blips are drawn: the
		// near enemy with blip and the chasing one with blipChasing.
		Assert.Equal(3, drawn.Length);
		Assert.Same(radar.radarBG, drawn[0].Image);
		Assert.Equal(614.4, drawn[0].Rect.y, 3);
		Assert.Equal(new Texture[] { radar.blip, radar.blipChasing }, drawn.Skip(1).Select(c => c.Image));
		Assert.Equal(76.8, drawn[1].Rect.x, 3);
		Assert.Equal(661.2, drawn[1].Rect.y, 3);
		Assert.Equal(85.8, drawn[2].Rect.x, 3);
		Assert.Equal(4, drawn[2].Rect.width);

		// Losing the centre object must not raise errors, and the chasing blip is no longer drawn.
		UnityEngine.Object.Destroy(player);
		Step(2);
		Assert.Empty(Host.Errors);
		Assert.DoesNotContain(Host.Drawn, c => c.Image == radar.blipChasing);
	}

	[Fact]
	public void J10_ClickTakesScreenshot()
	{
		GameObject camera = Make("Camera", "Untagged", typeof(ScreenShot));
		Step();
		// A mouse-down on the ScreenShot object writes Screenshot.png.
		Host.MouseDown(camera);
		Assert.Equal(new[] { "Screenshot.png" }, Host.Screenshots);
	}
}
