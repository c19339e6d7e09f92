/*
 * Walks each objective script of the level through its scripted sequence and pins both what it
 * does and when it does it. Each test builds a small scene from named objects, prefabs from Fab
 * and script components. It advances time with Step, Run or Host.Step, fires trigger contacts with
 * Touch and exits with Host.Leave. It then checks positions, audio, destroyed objects, clone
 * counts and static flags. The scripts share state through static fields such as TimeBomb.blow,
 * Nuke.launch, Elevator.isOn and ExplodeOnImpact.EnemiesRemaining, so tests set those before
 * acting and clear several at the end; tests that loop over cases call Host.Reset at the top of
 * each pass.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ObjectiveTests : LevelTest
{
	[Fact]
	public void J11_ThreeButtonsRaiseTheRedButton()
	{
		// Each case pairs a button script type with the name of the red-button-down object that
		// the third press must destroy, and the exact position where the RedUp prefab must appear;
		// the gate cases use their own down-object names, so the name is part of what is checked.
		var puzzles = new (Type type, string down, Vector3 spot)[]
		{
			(typeof(AdventurePowerPlantButtons), "RedButtonDown", V(937.1736f, 45.87341f, 978.7883f)),
			(typeof(AmmoDumpButtons), "RedButtonDown", V(239.6799f, 23.27848f, 243.5116f)),
			(typeof(CavernButtons), "RedButtonDown", V(-252.1154f, -92.43398f, -394.8531f)),
			(typeof(Gate_1_Buttons), "RedButtonDown1", V(339.6409f, 0, 1464.715f)),
			(typeof(Gate_2_Buttons), "RedButtonDown2", V(1242.903f, 30, 1480.153f)),
			(typeof(Gate_3_Buttons), "RedButtonDown3", V(1832.382f, 0, 1157.868f)),
			(typeof(NukeButtons), "RedButtonDown", V(910.0096f, 85.38622f, 955.5919f)),
			(typeof(PitButtons), "RedButtonDownPit", V(620.1617f, 0.5709935f, 526.887f)),
			(typeof(PowerPlantButtons), "RedButtonDown", V(737.4186f, 0.3038942f, 973.2326f)),
			(typeof(TowerButtons), "RedButtonDown", V(247.2162f, 102.7343f, 196.2175f)),
		};
		foreach (var (type, down, spot) in puzzles)
		{
			Host.Reset();
			GameObject player = Player(), old = Make(down);
			Transform pressed = Fab("Pressed"), up = Fab("RedUp");
			// All three yellow buttons carry the same script type, and the red button rises only
			// after presses on three different instances, so the test requires the press count to
			// be shared across instances rather than kept per button.
			GameObject[] buttons = Enumerable.Range(0, 3).Select(i => Trigger("Yellow", type)).ToArray();
			foreach (GameObject b in buttons)
			{
				Script(b, type).YellowButtonDown = pressed;
				Script(b, type).RedButtonUp = up;
			}
			Step();
			// The second contact on the same button must not start a second press: only one
			// Pressed clone exists for it afterwards.
			Touch(buttons[0], player);
			Touch(buttons[0], player);
			Assert.True(buttons[0].audio.isPlaying);
			// The Pressed prefab is delayed: none exists one frame after the touch, one exists
			// after another 0.1 s, and by then the yellow button itself has been destroyed.
			Step();
			Assert.Equal(0, Count("Pressed(Clone)"));
			Run(0.1f);
			Assert.Equal(1, Count("Pressed(Clone)"));
			Assert.False(buttons[0]);
			// Two presses are not enough: 0.2 s after the second press no RedUp clone exists and
			// the old red-down object is still alive.
			Touch(buttons[1], player);
			Run(0.2f);
			Assert.Equal(0, Count("RedUp(Clone)"));
			Assert.True(old);
			// The third press completes the set: three Pressed clones exist, the old red-down
			// object is gone and RedUp stands exactly at the case's spot.
			Touch(buttons[2], player);
			Run(0.2f);
			Assert.Equal(3, Count("Pressed(Clone)"));
			Assert.False(old);
			Assert.Equal(spot, GameObject.Find("RedUp(Clone)").transform.position);
		}
	}

	[Fact]
	public void J12_GateButtonOpensItsGate()
	{
		// Each gate case names the button script, the gate object it moves and the gate's open
		// position.
		var gates = new (Type type, string gate, Vector3 open)[]
		{
			(typeof(Gate1Open), "Gate_1", V(682.2032f, 10.26527f, 1313.76f)),
			(typeof(Gate2Open), "Gate_2", V(1638.567f, 9.167557f, 1207.699f)),
			(typeof(Gate3Open), "Gate_3", V(1550.608f, 9.009781f, 1052.824f)),
		};
		foreach (var (type, name, open) in gates)
		{
			Host.Reset();
			GameObject player = Player(), gate = Make(name), button = Trigger("Button", type);
			Script(button, type).RedButtonDown = Fab("Down");
			Step();
			Touch(button, player);
			Assert.True(button.audio.isPlaying);
			// The gate moves after a delay of between 0.3 s and 0.5 s: it is still at the origin
			// after 0.3 s, then at its open position, with one Down clone and its own audio
			// playing, after 0.5 s.
			Run(0.3f);
			Assert.Equal(Vector3.zero, gate.transform.position);
			Run(0.2f);
			Assert.Equal(1, Count("Down(Clone)"));
			Assert.Equal(open, gate.transform.position);
			Assert.True(gate.audio.isPlaying);
		}
	}

	[Fact]
	public void J13_DetonatorArmsEveryBomb()
	{
		GameObject button = Trigger("Detonator", typeof(DetonateButton));
		Script(button, typeof(DetonateButton)).RedButtonDown = Fab("Down");
		// The flags are cleared first so the assertion after the touch shows that the touch itself
		// set them.
		TimeBomb.blow = WindmillBomb.blow = Nuke.launch = Nuke.jam = false;
		ExplodeOnImpact.EnemiesRemaining = 5;
		Step();
		Touch(button, Player());
		// One contact sets all five flags within the same call, before any frame runs.
		Assert.True(TimeBomb.blow && AmmoTimeBomb.blow && WindmillBomb.blow && Nuke.launch && Nuke.jam);
		// The enemy count drops by one between 0.5 s and 0.7 s after the touch, and by 0.7 s the
		// Down clone exists and the button is gone.
		Run(0.5f);
		Assert.Equal(5, ExplodeOnImpact.EnemiesRemaining);
		Run(0.2f);
		Assert.Equal(4, ExplodeOnImpact.EnemiesRemaining);
		Assert.Equal(1, Count("Down(Clone)"));
		Assert.False(button);
	}

	[Fact]
	public void J14_PowerPlantPartsGoAfterTheirParentsTime()
	{
		// The blade and pole are children of the windmill, each with a WindmillBomb whose time is
		// 1 s; the pole starts kinematic so the test can see it released.
		GameObject detonator = Trigger("Detonator", typeof(PowerPlantDetonate)), windmill = Make("Windmill", "2");
		Script(detonator, typeof(PowerPlantDetonate)).RedButtonDown = Fab("Down");
		GameObject blade = Child(windmill, "Blade", typeof(WindmillBomb)), pole = Child(windmill, "Pole", typeof(Rigidbody), typeof(WindmillBomb));
		blade.tag = "Pop";
		pole.tag = "Pole";
		pole.rigidbody.isKinematic = true;
		foreach (GameObject part in new[] { blade, pole })
		{
			Script(part, typeof(WindmillBomb)).time = 1f;
			Script(part, typeof(WindmillBomb)).explosion = Fab("Boom");
		}
		// The spinner is checked at the end against the frame count, at 3 degrees per frame about
		// z.
		GameObject spinner = Make("Mill", "Untagged", typeof(WindmillSpin));
		ExplodeOnImpact.EnemiesRemaining = 5;
		Step();
		Touch(detonator, Player());
		Run(0.3f);
		// The second contact comes from an object tagged Car; right after it the windmill flag is
		// set and one enemy has been counted off, 5 becoming 4.
		Touch(detonator, Make("Fuel Car", "Car"));
		Assert.True(WindmillBomb.blow);
		Assert.Equal(4, ExplodeOnImpact.EnemiesRemaining);
		Run(0.7f);
		Assert.Equal(1, Count("Down(Clone)"));
		// 1.6 s after the car contact both parts are still untouched; within the next 0.2 s step
		// the blade, tagged Pop, is destroyed with one Boom clone, while the pole, tagged Pole,
		// stays but turns non-kinematic so physics takes it over.
		Run(0.9f);
		Assert.True(blade && pole.rigidbody.isKinematic);
		Host.Step(1, 0.2f);
		Assert.False(blade);
		Assert.Equal(1, Count("Boom(Clone)"));
		Assert.False(pole.rigidbody.isKinematic);
		// Going through Quaternion.Euler wraps the expected angle into 0 to 360, so 3 degrees
		// times a large frame count still matches the z angle the transform reports, to two
		// decimals.
		Assert.Equal(Quaternion.Euler(0, 0, 3 * Scene.frameCount).eulerAngles.z, spinner.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void J15_AmmoDumpBlowsRocketFliesAndFlamesShow()
	{
		// The barrier is removed on the first frame after AmmoTimeBomb.blow is set, while the bomb
		// waits between 0.98 s and 1.08 s of run time before it is destroyed with one Boom and,
		// because ShowSmoke is on, one Smoke clone.
		GameObject barrier = Make("Ammo Barrier"), bomb = Make("Bomb", "Untagged", typeof(AmmoTimeBomb));
		Script(bomb, typeof(AmmoTimeBomb)).explosion = Fab("Boom");
		Script(bomb, typeof(AmmoTimeBomb)).SmokePrefab = Fab("Smoke");
		Script(bomb, typeof(AmmoTimeBomb)).ShowSmoke = true;
		Make("Engine");
		// The waypoint sits 100 units ahead on z; the rocket flies along z and, on contact with
		// it, explodes and takes the waypoint with it.
		GameObject wayPoint = Make("WayPoint", V(0, 0, 100), "WayPoint");
		GameObject rocket = Make("Rocket", "Untagged", typeof(Rigidbody), typeof(AmmoDumpRocket));
		rocket.rigidbody.isKinematic = true;
		Script(rocket, typeof(AmmoDumpRocket)).time = 2f;
		Script(rocket, typeof(AmmoDumpRocket)).explosion = Fab("RocketBoom");
		Script(Make("Flame", "Untagged", typeof(AmmoDumpShowFlame)), typeof(AmmoDumpShowFlame)).delay = 3f;
		GameObject camera = Make("Main Camera", "MainCamera", typeof(Camera)), portal = Make("Escape Portal");
		camera.camera.cullingMask = 1;
		portal.audio.volume = 0.2f;
		Step();
		AmmoTimeBomb.blow = true;
		Step();
		Assert.False(barrier);
		Run(0.98f);
		Assert.True(bomb);
		Host.Step(1, 0.1f);
		Assert.False(bomb);
		Assert.Equal(1, Count("Boom(Clone)"));
		Assert.Equal(1, Count("Smoke(Clone)"));
		// The rocket stays at rest until just under 2 s after the blow, then moves at (0, 0, 150)
		// with its launch sound playing.
		Run(0.9f);
		Assert.Equal(Vector3.zero, rocket.rigidbody.velocity);
		Run(0.04f);
		Assert.Equal(V(0, 0, 150), rocket.rigidbody.velocity);
		Assert.True(rocket.audio.isPlaying);
		// Three more frames must not restart the launch sound: it has been played exactly once.
		Step(3);
		Assert.Equal(1, rocket.audio.plays);
		Touch(rocket, wayPoint);
		Step();
		Assert.False(rocket || wayPoint);
		Assert.Equal(1, Count("RocketBoom(Clone)"));
		// The camera's culling mask stays 1 right after the rocket hits and becomes ~0, every
		// layer, 1.04 s later, by which time the escape portal volume has also risen from 0.2 to
		// 1.
		Assert.Equal(1, camera.camera.cullingMask);
		Run(1.04f);
		Assert.Equal(~0, camera.camera.cullingMask);
		Assert.Equal(1, portal.audio.volume);
		// The static flag is cleared so later tests start with the dump unblown.
		AmmoTimeBomb.blow = false;
	}

	[Fact]
	public void J16_FuelDumpBothTanksBlowAndButtonPopsUp()
	{
		// The button-up trigger spawns the Pressed prefab, which itself carries FuelDumpButtonDown
		// with its own Up prefab, so the button chain is two scripts deep.
		GameObject player = Player(), button = Trigger("ButtonUp", typeof(FuelDumpButtonUp)), fuelTank2 = Make("FuelTank_2");
		Transform pressed = Fab("Pressed", typeof(FuelDumpButtonDown));
		((FuelDumpButtonDown)pressed.GetComponent(typeof(FuelDumpButtonDown))).RedButtonUp = Fab("Up");
		Script(button, typeof(FuelDumpButtonUp)).buttonDown = pressed;
		GameObject tankA = Make("TankA", "Untagged", typeof(FuelDumpTank)), tankB = Make("TankB", "Untagged", typeof(FuelDumpTank_1));
		// TankA waits 2 s and applies layer mask 5, and tankB waits 3 s and applies mask 9, so the
		// camera mask after each blast shows which tank went off.
		foreach (var (tank, type, time, layers) in new[] { (tankA, typeof(FuelDumpTank), 2f, 5), (tankB, typeof(FuelDumpTank_1), 3f, 9) })
		{
			Script(tank, type).time = time;
			Script(tank, type).MyLayers = new LayerMask { value = layers };
			Script(tank, type).explosion = Fab("Boom");
		}
		GameObject camera = Make("Main Camera", "MainCamera", typeof(Camera));
		FuelDumpTank.blow = FuelDumpTank_1.blow = false;
		ExplodeOnImpact.EnemiesRemaining = 3;
		Step();
		// A double contact yields one Pressed clone; both tank flags are set between 0.4 s and 0.6
		// s after it, the enemy count drops once, 3 becoming 2, and the button is destroyed.
		Touch(button, player);
		Touch(button, player);
		Assert.Equal(1, Count("Pressed(Clone)"));
		Run(0.4f);
		Assert.False(FuelDumpTank.blow || FuelDumpTank_1.blow);
		Run(0.2f);
		Assert.True(FuelDumpTank.blow && FuelDumpTank_1.blow);
		Assert.Equal(2, ExplodeOnImpact.EnemiesRemaining);
		Assert.False(button);
		// Counting from the 0.6 s mark, tankA's Boom appears between 1.9 s and 2.0 s, in line with
		// its 2 s time; 0.2 s later the camera mask is 5 and FuelTank_2 plays, and 1.0 s after
		// that tankB has blown and the mask is 9.
		Run(1.9f);
		Assert.Equal(0, Count("Boom(Clone)"));
		Run(0.1f);
		Assert.Equal(1, Count("Boom(Clone)"));
		Run(0.2f);
		Assert.Equal(5, camera.camera.cullingMask);
		Assert.True(fuelTank2.audio.isPlaying);
		Run(1.0f);
		Assert.Equal(2, Count("Boom(Clone)"));
		Assert.Equal(9, camera.camera.cullingMask);
		Assert.Equal(1, Count("Pressed(Clone)"));
		// The pressed button holds while two enemies remain; once the count reads 1, the next
		// frame replaces the Pressed clone with an Up clone.
		ExplodeOnImpact.EnemiesRemaining = 1;
		Step();
		Assert.Equal(0, Count("Pressed(Clone)"));
		Assert.Equal(1, Count("Up(Clone)"));
		FuelDumpTank.blow = FuelDumpTank_1.blow = false;
	}

	[Fact]
	public void J17_SatelliteJammerBlowsConeFallsDishSmokes()
	{
		// The cone's SateliteUnKenimatic script lives on a separate object, yet it is the
		// SateliteCone body whose isKinematic flips, so the script reaches the cone through the
		// scene rather than through its own object.
		GameObject player = Player(), button = Trigger("Button", typeof(SateliteRedButtonUp)), cone = Make("SateliteCone", "Untagged", typeof(Rigidbody));
		Script(button, typeof(SateliteRedButtonUp)).buttonDown = Fab("Pressed");
		cone.rigidbody.isKinematic = true;
		Script(Make("Cone", "Untagged", typeof(SateliteUnKenimatic)), typeof(SateliteUnKenimatic)).time = 2f;
		GameObject dish = Make("Dish", "Untagged", typeof(SateliteDishFire), typeof(sataliteDishRotate)), bomb = Make("Bomb", "Untagged", typeof(TimeBomb));
		Script(dish, typeof(SateliteDishFire)).time = 2f;
		Script(dish, typeof(SateliteDishFire)).spawn = Fab("Smoke");
		Script(bomb, typeof(TimeBomb)).explosion = Fab("Boom");
		ExplodeOnImpact.EnemiesRemaining = 4;
		Step();
		// As with the other buttons, the double contact yields one Pressed clone, and
		// TimeBomb.blow is set between 0.4 s and 0.6 s later, dropping the count from 4 to 3.
		Touch(button, player);
		Touch(button, player);
		Assert.Equal(1, Count("Pressed(Clone)"));
		Run(0.4f);
		Assert.False(TimeBomb.blow);
		Run(0.2f);
		Assert.True(TimeBomb.blow);
		Assert.Equal(3, ExplodeOnImpact.EnemiesRemaining);
		// Measured from the touch, the bomb is destroyed with one Boom clone between 1.5 s and 1.7
		// s; the cone is released between 2.4 s and 2.6 s with the dish already turned about z,
		// and the dish's Smoke appears by 4.8 s.
		Run(0.9f);
		Assert.True(bomb);
		Run(0.2f);
		Assert.False(bomb);
		Assert.Equal(1, Count("Boom(Clone)"));
		Run(0.7f);
		Assert.True(cone.rigidbody.isKinematic);
		Assert.Equal(0, Count("Smoke(Clone)"));
		Run(0.2f);
		Assert.False(cone.rigidbody.isKinematic);
		Assert.NotEqual(0, dish.transform.eulerAngles.z);
		Run(2.2f);
		Assert.Equal(1, Count("Smoke(Clone)"));
		TimeBomb.blow = false;
	}

	[Fact]
	public void J18_MissileLaunchesWithGrowingThrust()
	{
		// Camera2 starts disabled and all four emitters start off, so every later true value comes
		// from the launch.
		GameObject pad = Trigger("LaunchPad", typeof(TriggerTest)), camera = Make("Camera2", "Untagged", typeof(Camera));
		camera.camera.enabled = false;
		GameObject[] emitters = new[] { "Blast", "Blast2", "SmokeTrail", "BlastFire" }.Select(n => Make(n, "Untagged", typeof(ParticleEmitter))).ToArray();
		foreach (GameObject e in emitters) e.particleEmitter.emit = false;
		GameObject nuke = Make("Nuke", "Untagged", typeof(Rigidbody), typeof(Nuke));
		nuke.rigidbody.isKinematic = true;
		Nuke.launch = Nuke.jam = false;
		Step();
		Assert.True(nuke.rigidbody.isKinematic);
		// The pad contact sets launch and jam at once; the following frames switch on the emitters
		// and the engine sound, clear jam and release the rigidbody.
		Touch(pad, Player());
		Assert.True(Nuke.launch && Nuke.jam);
		float[] speeds = new float[3];
		// The z velocity is sampled on three consecutive frames; a larger second gain than first
		// shows that the acceleration itself grows.
		for (int i = 0; i < 3; i++)
		{
			Step();
			speeds[i] = nuke.rigidbody.velocity.z;
		}
		Assert.True(emitters.All(e => e.particleEmitter.emit));
		Assert.True(nuke.audio.isPlaying);
		Assert.False(Nuke.jam || nuke.rigidbody.isKinematic);
		Assert.True(speeds[2] - speeds[1] > speeds[1] - speeds[0]);
		// After the sampled frames, Camera2 turns on between 1.86 s and 2.06 s of run time, and
		// Blast, Blast2 and BlastFire stop between 2.86 s and 3.06 s, while SmokeTrail is left
		// unchecked. The missile is destroyed and Camera2 switched off between 18.86 s and 19.06
		// s.
		Run(1.86f);
		Assert.False(camera.camera.enabled);
		Run(0.2f);
		Assert.True(camera.camera.enabled);
		Run(0.8f);
		Assert.True(emitters[0].particleEmitter.emit);
		Run(0.2f);
		Assert.False(emitters[0].particleEmitter.emit || emitters[1].particleEmitter.emit || emitters[3].particleEmitter.emit);
		Run(15.8f);
		Assert.True(nuke);
		Run(0.2f);
		Assert.False(nuke);
		Assert.False(camera.camera.enabled);
		Nuke.launch = false;
	}

	[Fact]
	public void J19_CavernButtonRemovesFencesAndDoorTogglesFog()
	{
		GameObject player = Player(), button = Trigger("RedButton", typeof(CavernRedButton));
		Script(button, typeof(CavernRedButton)).RedButtonDown = Fab("Down");
		GameObject[] fences = { Make("Fence_Golden1"), Make("Fence_Golden2"), Make("Fence_Golden_Shield") };
		// The door block starts hidden and passable so leaving the door can be seen to close it.
		GameObject door = Trigger("Door", typeof(CavernDoor)), block = Make("Cavern Door_Block");
		block.renderer.enabled = false;
		block.collider.isTrigger = true;
		RenderSettings.fog = true;
		Step();
		// The fences stay for 0.4 s after the double contact, and all three are destroyed by 0.6
		// s, together with the appearance of one Down clone.
		Touch(button, player);
		Touch(button, player);
		Assert.True(button.audio.isPlaying);
		Run(0.4f);
		Assert.True(fences.All(f => f));
		Run(0.2f);
		Assert.DoesNotContain(fences, f => f);
		Assert.Equal(1, Count("Down(Clone)"));

		// Each entry into the door flips the fog setting, off and then on again; leaving shows the
		// block and makes its collider solid.
		Touch(door, player);
		Assert.False(RenderSettings.fog);
		Touch(door, player);
		Assert.True(RenderSettings.fog);
		Host.Leave(door, player);
		Assert.True(block.renderer.enabled);
		Assert.False(block.collider.isTrigger);
	}

	[Fact]
	public void J19_RelicCountsOnceAndStartsTheQuake()
	{
		// Both relic scripts must produce the same effects, so the whole sequence runs once for
		// each type after a reset.
		foreach (Type relic in new[] { typeof(EarthQuakeStart), typeof(EarthQuakeElevatorTrigger) })
		{
			Host.Reset();
			GameObject player = Player(), car = Make("Fuel Car"), head = Make("Monkey_Head"), pickup = Make("MonkeyHeadPickup");
			GameObject block = Make("Cavern Door_Block"), crack = Make("Cavern Door 1"), stand = Make("GemStand"), door = Make("Elevator_Door");
			Make("EarthQuakeTrigger");
			GameObject trigger = Trigger("Relic", relic);
			// The pickup starts hidden so the touch can be seen to reveal it.
			pickup.renderer.enabled = false;
			EarthQuake.quake = PillarFall.fall = false;
			ExplodeOnImpact.EnemiesRemaining = 5;
			Step();
			// The relic is touched twice but counts once: 5 enemies become 4. The pickup shows,
			// the car sound starts, both quake flags rise, and the elevator door and block become
			// hidden and passable.
			Touch(trigger, player);
			Touch(trigger, player);
			Assert.Equal(4, ExplodeOnImpact.EnemiesRemaining);
			Assert.True(pickup.renderer.enabled && car.audio.isPlaying && EarthQuake.quake && PillarFall.fall);
			Assert.False(door.renderer.enabled || block.renderer.enabled);
			Assert.True(door.collider.isTrigger && block.collider.isTrigger);
			// The head and the gem stand are gone by 3.9 s, while the cracked door's sound starts
			// between 3.9 s and 4.1 s.
			Run(3.9f);
			Assert.False(head || stand);
			Assert.False(crack.audio.isPlaying);
			Run(0.2f);
			Assert.True(crack.audio.isPlaying);
		}
		// Cleared after the loop, since both passes leave the quake flags raised.
		EarthQuake.quake = PillarFall.fall = false;
	}

	[Fact]
	public void J19_QuakeShakesCollapsesAndDrops()
	{
		GameObject player = Player(), shaken = Make("Rock", V(10, 0, 0), "Untagged", typeof(EarthQuake));
		GameObject camera = Make("Camera", "Untagged", typeof(CameraShake)), ceiling = Make("Ceiling", V(0, 20, 0), "Untagged", typeof(CavernCollapse));
		Script(ceiling, typeof(CavernCollapse)).rocksPrefab = Fab("Rocks");
		GameObject pillar = Make("Pillar", "Untagged", typeof(PillarFall)), held = Make("Held", "Untagged", typeof(Rigidbody), typeof(Gravity));
		GameObject rock = Make("TunnelRock", "Untagged", typeof(TunnelRockShow)), tunnel = Trigger("Tunnel", typeof(TunnelSound));
		held.rigidbody.isKinematic = true;
		rock.renderer.enabled = false;
		rock.collider.isTrigger = true;
		EarthQuake.quake = PillarFall.fall = false;
		Host.SetAxis("Vertical", 1);
		Step();
		// With both flags false, one frame leaves the pillar unrotated, the held body kinematic
		// and the ceiling in place.
		Assert.True(pillar.transform.rotation.w == 1 && held.rigidbody.isKinematic && ceiling);
		// Raising both flags for one frame lifts the shaken rock by 0.3 on y and gives the camera
		// a rigidbody. It also consumes PillarFall.fall, tips the pillar to 27.5 degrees about x,
		// drops the held body, and makes the tunnel rock visible and solid.
		EarthQuake.quake = PillarFall.fall = true;
		Step();
		Assert.Equal(V(10, 0.3f, 0), shaken.transform.position);
		Assert.NotNull(camera.rigidbody);
		Assert.False(PillarFall.fall);
		Assert.Equal(27.5f, pillar.transform.eulerAngles.x, 2);
		Assert.False(held.rigidbody.isKinematic);
		Assert.True(rock.renderer.enabled);
		Assert.False(rock.collider.isTrigger);
		// The ceiling falls between 0.9 s and 1.1 s, leaving one Rocks clone, and by then the
		// camera's new rigidbody has carried it below y 0.
		Run(0.9f);
		Host.Step(1, 0.2f);
		Assert.False(ceiling);
		Assert.Equal(1, Count("Rocks(Clone)"));
		Assert.True(camera.transform.position.y < 0);
		// Ending the quake returns the rock to (10, 0, 0) and removes the camera's rigidbody
		// within 1.1 s.
		EarthQuake.quake = false;
		Run(1.1f);
		Assert.Equal(V(10, 0, 0), shaken.transform.position);
		Assert.Null(camera.rigidbody);
		// The tunnel sound plays on every entry, so two contacts give two plays.
		Touch(tunnel, player);
		Touch(tunnel, player);
		Assert.Equal(2, tunnel.audio.plays);
	}

	[Fact]
	public void J20_ElevatorRidesDownAndUp()
	{
		// The engine is tagged Player and has a Light, which starts off; the car's sound is
		// running so the ride up can be seen to stop it.
		GameObject engine = Make("Engine", "Player", typeof(Light)), car = Make("Fuel Car"), door = Make("Elevator_Door");
		GameObject lift = Trigger("Elevator", typeof(Elevator));
		// The starting ambient colour is kept so the ride up can be checked to restore exactly
		// this value.
		Color ambient = new Color(0.5f, 0.5f, 0.5f, 1);
		RenderSettings.ambientLight = ambient;
		car.audio.Play();
		Step();
		Assert.False(engine.light.enabled);
		// Riding down, turret fire stops at once. By 1.1 s the engine and car are parented to the
		// lift and the door closes with sound; the lift switches on by 2.1 s, the ambient is black
		// with fog by 6.1 s, the engine light is on by 8.1 s, and the door opens by 16.1 s.
		Touch(lift, engine);
		Assert.False(TurretControl.canShoot);
		Run(1.1f);
		Assert.Same(lift.transform, engine.transform.parent);
		Assert.Same(lift.transform, car.transform.parent);
		Assert.True(door.renderer.enabled && door.audio.isPlaying);
		Assert.False(door.collider.isTrigger || Elevator.isOn);
		Run(1f);
		Assert.True(Elevator.isOn && lift.audio.isPlaying);
		Run(4f);
		Assert.Equal(Color.black, RenderSettings.ambientLight);
		Assert.True(RenderSettings.fog);
		Run(2f);
		Assert.True(engine.light.enabled);
		Assert.True(door.renderer.enabled);
		Run(8f);
		Assert.False(door.renderer.enabled);
		Assert.True(door.collider.isTrigger);
		// The lift stops between 19.9 s and 20.1 s, marked as not up and below y -10, with the
		// parented engine at the same height.
		Run(3.8f);
		Assert.True(Elevator.isOn);
		Run(0.2f);
		Assert.False(Elevator.isOn || Elevator.isUp);
		float bottom = lift.transform.position.y;
		Assert.True(bottom < -10);
		Assert.Equal(bottom, engine.transform.position.y, 3);

		// Leaving unparents the engine at once; the door closes and turret fire returns within 1.1
		// s.
		Host.Leave(lift, engine);
		Assert.Null(engine.transform.parent);
		Run(1.1f);
		Assert.True(door.renderer.enabled && TurretControl.canShoot);
		Assert.False(door.collider.isTrigger);

		// With the quake flag set, riding up restores the saved ambient and clears fog by 7.1 s.
		// Between 7.1 s and 8.6 s the engine light turns off, the quake ends and the car sound
		// stops; by 20.1 s the lift is stopped, marked up, and more than 10 above the bottom.
		EarthQuake.quake = true;
		Touch(lift, engine);
		Run(7.1f);
		Assert.Equal(ambient, RenderSettings.ambientLight);
		Assert.False(RenderSettings.fog);
		Assert.True(engine.light.enabled && EarthQuake.quake);
		Run(1.5f);
		Assert.False(engine.light.enabled || EarthQuake.quake || car.audio.isPlaying);
		Run(11.5f);
		Assert.False(Elevator.isOn);
		Assert.True(Elevator.isUp);
		Assert.True(lift.transform.position.y > bottom + 10);
	}

	[Fact]
	public void J20_TriggersSetDirectionAndPitButtonOpensDoor()
	{
		GameObject player = Player(), down = Make("Down", "Untagged", typeof(TriggerIsDown)), up = Make("Up", "Untagged", typeof(TriggerIsUp));
		GameObject door = Make("Elevator_Door"), button = Trigger("PitButton", typeof(PitRedButtonUp));
		Script(button, typeof(PitRedButtonUp)).RedButtonDown = Fab("Pressed");
		Step();
		// The down and up triggers set Elevator.isUp directly on contact.
		Touch(down, player);
		Assert.False(Elevator.isUp);
		Touch(up, player);
		Assert.True(Elevator.isUp);
		// The pit button opens the elevator door between 0.5 s and 0.7 s after the press:
		// passable, sounding and hidden, with one Pressed clone.
		Touch(button, player);
		Run(0.5f);
		Assert.False(door.collider.isTrigger);
		Run(0.2f);
		Assert.True(door.collider.isTrigger && door.audio.isPlaying);
		Assert.False(door.renderer.enabled);
		Assert.Equal(1, Count("Pressed(Clone)"));
	}

	[Fact]
	public void J21_PortalsSendThePlayerAcrossWithoutBouncing()
	{
		GameObject engine = Player(), car = Make("Fuel Car"), camera = Make("Main Camera");
		GameObject upper = Trigger("Portal", typeof(PortalScript)), lower = Trigger("Portal2", typeof(PortalScript2));
		Step();
		// The upper portal plays the camera sound at once and moves the engine, car and camera
		// between 0.1 s and 0.3 s later, each to its own fixed spot.
		Touch(upper, engine);
		Assert.True(camera.audio.isPlaying);
		Run(0.1f);
		Assert.Equal(Vector3.zero, engine.transform.position);
		Run(0.2f);
		Assert.Equal(V(28.78002f, 2.580005f, 29.65476f), engine.transform.position);
		Assert.Equal(V(26.98521f, 2.880006f, 31.03285f), car.transform.position);
		Assert.Equal(V(10.31748f, 12.58f, 29.99518f), camera.transform.position);
		// Touching the lower portal while the upper one is still occupied must not send the engine
		// back: its position holds.
		Touch(lower, engine);
		Run(0.2f);
		Assert.Equal(V(28.78002f, 2.580005f, 29.65476f), engine.transform.position);
		// After the engine leaves both portals the lower one works, faster than the upper one
		// (within 0.1 s), and the upper one is then ignored in turn.
		Host.Leave(upper, engine);
		Host.Leave(lower, engine);

		Touch(lower, engine);
		Run(0.1f);
		Assert.Equal(V(302.2142f, 95.59689f, 388.6242f), engine.transform.position);
		Touch(upper, engine);
		Run(0.3f);
		Assert.Equal(V(302.2142f, 95.59689f, 388.6242f), engine.transform.position);
	}

	[Fact]
	public void J22_RoadBlockSwingsOpen()
	{
		GameObject bar = Make("RBBar"), cube = Make("RBCube"), block = Trigger("RoadBlock", typeof(RoadBlockOpen));
		Step();
		// A single contact sets both positions and both rotations at once; rotations go through
		// Near because Euler angles read back with float error.
		Touch(block, Player());
		Assert.Equal(V(163.7261f, 29.64557f, 1644.763f), bar.transform.position);
		Near(V(292.7805f, 270.4604f, 5.291958f), bar.transform.eulerAngles);
		Assert.Equal(V(169.2145f, 16.57679f, 1644.719f), cube.transform.position);
		Near(V(337.2195f, 90.46046f, 180f), cube.transform.eulerAngles);
	}

	[Fact]
	public void J23_ForceFieldKillsOnTouchAndDropsAtExactly96()
	{
		// The two passes straddle the threshold: at 97 remaining the field stays up, and at 96 it
		// drops.
		foreach (int remaining in new[] { 97, 96 })
		{
			Host.Reset();
			GameObject engine = Player(), car = Make("Fuel Car", "Car"), wires = Make("ForceFieldWires"), tankField = Make("ForceFieldTank");
			GameObject field = Trigger("ForceField", typeof(ForceField)), wall = Make("Wall", "ForceField");
			GameObject train = Make("Train", "Untagged", typeof(ForceFieldTrain));
			Script(field, typeof(ForceField)).explosion = Script(train, typeof(ForceFieldTrain)).explosion = Fab("Boom");
			ExplodeOnImpact.EnemiesRemaining = remaining;
			ExplodeOnImpact.dead = FindClosestEnemy.CanShoot = false;
			car.audio.Play();
			Step();
			// In both passes the train hitting a wall tagged ForceField explodes once; at 96 it
			// also removes the field, wires and tank field, enables FindClosestEnemy.CanShoot and
			// stops the car sound.
			Touch(train, wall);
			Assert.Equal(1, Count("Boom(Clone)"));
			Assert.Equal(remaining == 97, field && wires && tankField);
			Assert.Equal(remaining == 96, FindClosestEnemy.CanShoot);
			Assert.Equal(remaining == 97, car.audio.isPlaying);
			// Only the 97 pass goes on to test touching the live field.
			if (remaining == 96) continue;
			// Touching the live field kills the engine and car between 0.1 s and 0.3 s; the train
			// is gone too, the dead flag is set, and the Boom count reaches 3.
			Touch(field, engine);
			Run(0.1f);
			Assert.True(engine && car);
			Run(0.2f);
			Assert.False(engine || car || train);
			Assert.True(ExplodeOnImpact.dead);
			Assert.Equal(3, Count("Boom(Clone)"));
		}
	}

	[Fact]
	public void J24_BarrierChargesAndOpensTheArena()
	{
		GameObject gate5 = Make("Gate_5"), gate4 = Make("Gate_4"), rail = Make("GuardRail_One"), backStop = Make("BackStop"), player = Player();
		GameObject barrier = Make("Barrier", V(0, 0, 200), "Untagged", typeof(Rigidbody), typeof(Barrier));
		barrier.rigidbody.isKinematic = true;
		Script(barrier, typeof(Barrier)).explosion = Fab("Boom");
		Step();
		// The barrier advances at 20 per second toward -z while far out, and stops once moved to z
		// 79.
		Assert.Equal(V(0, 0, -20), barrier.rigidbody.velocity);
		barrier.transform.position = V(0, 0, 79);
		Step();
		Assert.Equal(Vector3.zero, barrier.rigidbody.velocity);
		// The player's contact moves Gate_5 and Gate_4 to fixed positions and makes the back stop
		// passable; on the next frame the barrier and guard rail are gone, with one Boom clone.
		Touch(barrier, player);
		Assert.Equal(V(1155.055f, -20.31772f, 660.5284f), gate5.transform.position);
		Assert.Equal(V(1532.052f, -21.27467f, 708.4946f), gate4.transform.position);
		Assert.True(backStop.collider.isTrigger);
		Step();
		Assert.False(barrier || rail);
		Assert.Equal(1, Count("Boom(Clone)"));
	}

	[Fact]
	public void J24_LeavingTheGateWakesTheHoverTank()
	{
		GameObject player = Player(), gate5 = Make("Gate_5"), backStop = Make("BackStop"), gate = Trigger("ArenaGate", typeof(ArenaGate));
		GameObject tank = Make("Hover_Tank", V(0, 0, 60), "Enemy", typeof(Rigidbody), typeof(SmoothTankFollow));
		tank.rigidbody.isKinematic = true;
		Child(tank, "TankSpawnPoint");
		Script(tank, typeof(SmoothTankFollow)).bulletPrefab = Fab("Shell", typeof(Rigidbody));
		// Gate_5 and the back stop start passable and the tank starts asleep, so each change after
		// the gate contact is visible.
		gate5.collider.isTrigger = backStop.collider.isTrigger = true;
		SmoothTankFollow.isAlive = false;
		Step();
		Assert.Equal(Vector3.zero, tank.rigidbody.velocity);
		// Entering the gate makes the back stop solid. The wake-up follows the exit, between 0.2 s
		// and 0.4 s after it: Gate_5 rises into place and turns solid, the tank comes alive and
		// the gate sounds.
		Touch(gate, player);
		Assert.False(backStop.collider.isTrigger);
		Host.Leave(gate, player);
		Run(0.2f);
		Assert.False(SmoothTankFollow.isAlive);
		Run(0.2f);
		Assert.Equal(V(1155.055f, 10.88126f, 660.5284f), gate5.transform.position);
		Assert.False(gate5.collider.isTrigger);
		Assert.True(SmoothTankFollow.isAlive && gate.audio.isPlaying);
		// Once awake, the tank heads for the player at the origin at about 20 per second along -z.
		// It fires only once CanShoot is set, two rounds in 3.5 s, and it stops once within z 25.
		Step();
		Near(V(0, 0, -20), tank.rigidbody.velocity);
		Assert.Equal(0, Count("Shell(Clone)"));
		SmoothTankFollow.CanShoot = true;
		Run(3.5f);
		Assert.Equal(2, Tagged("enemyProjo").Length);
		tank.transform.position = V(0, 0, 25);
		Step();
		Assert.Equal(Vector3.zero, tank.rigidbody.velocity);

		// A reload rebuilds the player and a tank at z 60, and the rebuilt tank is still two
		// frames later; adding an Arena with WakeUpHoverTank sets isAlive within one frame.
		Host.BuildLevel = level => { Player(); Make("Hover_Tank", V(0, 0, 60), "Enemy", typeof(Rigidbody), typeof(SmoothTankFollow)); };
		Application.LoadLevel(Application.loadedLevel);
		Step(2);
		Assert.Equal(Vector3.zero, GameObject.Find("Hover_Tank").rigidbody.velocity);
		Make("Arena", "Untagged", typeof(WakeUpHoverTank));
		Make("Hover_Tank", "Enemy", typeof(Rigidbody), typeof(SmoothTankFollow));
		Step();
		Assert.True(SmoothTankFollow.isAlive);
		SmoothTankFollow.isAlive = false;
	}
}
