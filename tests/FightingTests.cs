/*
 * Xunit tests that drive the combat, pickup, vehicle and scenery scripts through the stubbed
 * engine. Each test builds its objects with the LevelTest helpers, steps or runs frames, and
 * delivers contacts, key presses, axes and clicks through Host. It then asserts on the objects
 * that remain, the clones that were spawned, and the static flags and counters the scripts leave
 * behind. Many of those scripts keep their state in static fields, so tests set them before use
 * and put them back at the end; the tests run one at a time for the same reason.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class FightingTests : LevelTest
{
	/// <summary>
	/// Checks which tag pairings make a target explode. A PlayerLaser on an enemy and a playerProjo
	/// on an enemy projectile both leave the target standing. The opposite pairings, a Car on a
	/// tree or rock, and an enemy projectile on the player all explode the target.
	/// </summary>
	[Fact]
	public void J25_HitsExplodeByTag()
	{
		Transform boom = Fab("Boom", typeof(KillMeOverTime));
		GameObject enemy = Make("Turret", "Enemy", typeof(ExplodeOnImpact)), tree = Make("Tree", "Tree", typeof(ExplodeOnImpact));
		GameObject shell = Make("Shell", "enemyProjo", typeof(ExplodeOnImpact)), player = Make("Engine", "Player", typeof(ExplodeOnImpact));
		GameObject rock = Make("Rock", "Untagged", typeof(ExplodeSingle));
		foreach (GameObject go in new[] { enemy, tree, shell, player }) Script(go, typeof(ExplodeOnImpact)).explosion = boom;
		Script(rock, typeof(ExplodeSingle)).explosion = boom;
		// The HUD is made with Host.Make directly, so it gets none of the collider, sound and
		// renderer that Make adds; DeadGUI only has to draw the death text.
		Host.Make("HUD", "Untagged", typeof(DeadGUI));
		// There is only one Enemy-tagged object in the scene, yet the count asserted below is 3,
		// which matches this value.
		MoveAround.GlobalCount = 3;
		Step();

		Touch(enemy, Make("Laser", "PlayerLaser"));
		Touch(shell, Make("Shot", "playerProjo"));
		Step();
		Assert.True(enemy && shell);
		Assert.Equal(3, ExplodeOnImpact.EnemiesRemaining);
		GameObject shot = Make("Shot", "playerProjo");
		// The same shot touches the enemy twice in one frame. The count still drops only from 3 to
		// 2 and each target leaves one Boom clone, so a repeated contact counts once.
		Touch(enemy, shot);
		Touch(enemy, shot);
		Touch(shell, Make("Laser", "PlayerLaser"));
		Touch(tree, Make("Car", "Car"));
		Touch(rock, Make("Car", "Car"));
		Step();
		Assert.Equal(2, ExplodeOnImpact.EnemiesRemaining);
		Assert.False(enemy || shell || tree || rock);
		Assert.Equal(4, Count("Boom(Clone)"));
		Assert.False(ExplodeOnImpact.dead || Host.Shows("Now You're Dead."));

		Touch(player, Make("Bullet", "enemyProjo"));
		Step();
		Assert.True(ExplodeOnImpact.dead);
		Assert.False(player);
		Assert.True(Host.Shows("Now You're Dead."));
		// The five Boom clones, made one frame apart, all still exist 0.9 s later and are all gone
		// 0.2 s after that.
		Run(0.9f);
		Assert.Equal(5, Count("Boom(Clone)"));
		Run(0.2f);
		Assert.Equal(0, Count("Boom(Clone)"));
	}

	/// <summary>
	/// The player sits at x = 50 and the turret at the origin. No shell exists at 0.98 s, and two
	/// exist by 3.96 s, which fits one shot near 1 s and one near 3 s.
	/// </summary>
	[Fact]
	public void J26_TurretFiresOncePerOddSecondInRange()
	{
		GameObject player = Make("Engine", V(50, 0, 0), "Player"), turret = Make("Turret", "Untagged", typeof(TurretControl));
		Child(turret, "TurretSpawnPoint");
		Script(turret, typeof(TurretControl)).LookAtTarget = player.transform;
		Script(turret, typeof(TurretControl)).bulletPrefab = Fab("Shell", typeof(Rigidbody));
		Run(0.98f);
		Assert.Empty(Tagged("enemyProjo"));
		Run(2.98f);
		Assert.Equal(2, Tagged("enemyProjo").Length);
		Near(V(1, 0, 0), turret.transform.forward);
		// At x = 150 the player is out of range, so no shell is added. Back at 50 with canShoot
		// cleared, the turret also stays silent.
		player.transform.position = V(150, 0, 0);
		Run(2f);
		Assert.Equal(2, Tagged("enemyProjo").Length);
		player.transform.position = V(50, 0, 0);
		TurretControl.canShoot = false;
		Run(2f);
		Assert.Equal(2, Tagged("enemyProjo").Length);
	}

	[Fact]
	public void J26_AlarmWakesTurretsAndSprinklers()
	{
		GameObject siren = Make("EscapePortal"), engine = Make("Engine", V(50, 0, 0), "Player"), car = Make("Fuel Car", "Car");
		GameObject beam = Trigger("Beam", typeof(AlarmBeams)), turret = Make("Turret", "Untagged", typeof(TurretControl));
		GameObject sprinkler = Make("Sprinkler", "Untagged", typeof(FireSprinkler));
		beam.tag = "Beam";
		foreach (string point in new[] { "SprinklerSpawnPoint", "SprinklerSpawnPoint2", "Barrels" }) Child(sprinkler, point);
		Child(turret, "TurretSpawnPoint");
		Script(turret, typeof(TurretControl)).LookAtTarget = engine.transform;
		Script(turret, typeof(TurretControl)).bulletPrefab = Fab("Shell", typeof(Rigidbody));
		Script(sprinkler, typeof(FireSprinkler)).bulletPrefab = Fab("Spray", typeof(Rigidbody));
		// Gravity is set away from its default so that the assertion after the alarm can show it
		// has been put back to -9.81.
		Physics.gravity = V(0, -3, 0);
		engine.audio.Play();
		Run(1.5f);
		Assert.Empty(Tagged("enemyProjo"));
		Assert.False(TurretControl.canShoot || FireSprinkler.alarmed);

		// The car breaks the beam twice, yet the siren counts one play. The flags switch on at
		// once, during the contact, before any frame runs.
		Touch(beam, car);
		Touch(beam, car);
		Assert.True(TurretControl.canShoot && FireSprinkler.alarmed && siren.audio.isPlaying);
		Assert.Equal(1, siren.audio.plays);
		Assert.False(engine.audio.isPlaying);
		Assert.Equal(V(0, -9.81f, 0), Physics.gravity);
		Run(2.4f);
		Assert.False(beam.renderer.enabled);
		Assert.Equal(2, Count("Shell(Clone)"));
		// Four spray clones come from the sprinkler's two spawn points. The first two move in
		// opposite horizontal directions, so the x and z of their summed velocity come out near
		// zero.
		GameObject[] spray = Scene.Live().Where(g => g.name == "Spray(Clone)").ToArray();
		Assert.Equal(4, spray.Length);
		Vector3 sum = spray[0].rigidbody.velocity + spray[1].rigidbody.velocity;
		Near(Vector3.zero, V(sum.x, 0, sum.z));
		Assert.InRange(sprinkler.transform.eulerAngles.y, 120, 130);
	}

	[Fact]
	public void J27_HowitzerVolleyFollowsTheTrain()
	{
		// The zone is touched once with howitzerCount at 6. The gun's sound starts between 1.9 and
		// 2.1 s later.
		GameObject train = Make("Engine", V(10, 0, 20), "Player"), gun = Make("Howitzer1"), zone = Trigger("Zone", typeof(HowitzerFire));
		Script(zone, typeof(HowitzerFire)).explosion = Fab("Fireball");
		GlobalVar.howitzerCount = 6;
		Step();
		Touch(zone, train);
		Run(1.9f);
		Assert.False(gun.audio.isPlaying);
		Run(0.2f);
		Assert.True(gun.audio.isPlaying);
		// The train is moved before the volley lands. The fireball then appears near 5 s after the
		// touch at (108, 0, 8), which is the train's new position plus (8, 0, 8), not its position
		// when it entered the zone.
		train.transform.position = V(100, 0, 0);
		Run(2.8f);
		Assert.Equal(0, Count("Fireball(Clone)"));
		Run(0.2f);
		Assert.Equal(V(108, 0, 8), GameObject.Find("Fireball(Clone)").transform.position);
		Touch(zone, train);
		Run(5f);
		Assert.Equal(1, Count("Fireball(Clone)"));
		Touch(zone, train);
		Run(5.1f);
		Assert.Equal(2, Count("Fireball(Clone)"));
		// With howitzerCount at 0, a touch adds no fireball. The count is set back to 6 afterwards
		// because it is static and shared with other tests.
		GlobalVar.howitzerCount = 0;
		Run(5f);
		Touch(zone, train);
		Run(5.1f);
		Assert.Equal(2, Count("Fireball(Clone)"));
		GlobalVar.howitzerCount = 6;
	}

	[Fact]
	public void J28_FriendlyTankHuntsNearestThenHeadsForPortal()
	{
		// Both tank scripts run the same script, each on a fresh level. They differ only in that
		// FootHillsTank turns CanShoot on by itself and fires a Rocket-tagged second shell.
		foreach (Type type in new[] { typeof(FindClosestEnemy), typeof(FootHillsTank) })
		{
			Host.Reset();
			FootHillsTank.target = null;
			ExplodeOnImpact.IsDone = false;
			GameObject portal = Make("EscapePortal", V(300, 0, 0), "EscapePortal");
			GameObject near = Make("TurretPrefab", V(0, 0, 25), "Enemy"), far = Make("Hover_Tank", V(0, 0, -60), "Enemy");
			GameObject tank = Make("Tank", "Tank", typeof(Rigidbody), type);
			// The tank is kinematic, so the stub's physics step neither adds gravity to the
			// velocity the script sets nor moves the tank. The test therefore places it by hand.
			tank.rigidbody.isKinematic = true;
			tank.collider.isTrigger = true;
			Child(tank, "TankSpawnPoint");
			Script(tank, type).bulletPrefab = Fab("Shell", typeof(Rigidbody));
			Step();
			Assert.Equal(type == typeof(FootHillsTank), FootHillsTank.CanShoot);
			FindClosestEnemy.CanShoot = FootHillsTank.CanShoot = true;
			// The near target at z = 25 is closer than the far one at z = -60, so the tank heads
			// along +z at speed 80.
			Step();
			Assert.Equal(V(0, 0, 80), tank.rigidbody.velocity);
			// At z = 10 the tank is 15 from the near target. Within 1.46 s it stops and fires one
			// playerProjo shell.
			tank.transform.position = V(0, 0, 10);
			Run(1.46f);
			Assert.Equal(Vector3.zero, tank.rigidbody.velocity);
			Assert.Equal(new[] { "playerProjo" }, Scene.Live().Where(g => g.name == "Shell(Clone)").Select(g => g.tag));

			UnityEngine.Object.Destroy(near);
			tank.transform.position = V(0, 0, -40);
			Run(2f);
			string second = type == typeof(FootHillsTank) ? "Rocket" : "playerProjo";
			Assert.Equal(new[] { "playerProjo", second }, Scene.Live().Where(g => g.name == "Shell(Clone)").Select(g => g.tag));

			// With no Enemy-tagged object left, the tank turns toward the portal at x = 300. It
			// moves at speed 150, mostly along +x, and its collider is no longer a trigger.
			UnityEngine.Object.Destroy(far);
			Step(2);
			Assert.Equal(150, tank.rigidbody.velocity.magnitude, 3);
			Assert.True(tank.rigidbody.velocity.x > 140);
			Assert.False(tank.collider.isTrigger);
			tank.transform.position = V(275, 0, 0);
			// Errors are cleared first, so the check covers only this run with no enemies left.
			// During that run no further shell is fired.
			Host.Errors.Clear();
			Run(2f);
			Assert.Empty(Host.Errors);
			Assert.Equal(2, Count("Shell(Clone)"));
			ExplodeOnImpact.IsDone = true;
			// Once IsDone is set, touching the portal stops the tank shooting. The tank itself is
			// gone between 9.9 and 10.1 s later.
			Touch(tank, portal);
			Assert.False(type == typeof(FootHillsTank) ? FootHillsTank.CanShoot : FindClosestEnemy.CanShoot);
			Run(9.9f);
			Assert.True(tank);
			Run(0.2f);
			Assert.False(tank);
		}
		FindClosestEnemy.CanShoot = FootHillsTank.CanShoot = false;
		ExplodeOnImpact.IsDone = false;
	}

	[Fact]
	public void J29_BotRunsWhenFollowLetsItAndSplitsOnLaser()
	{
		// The bot starts at z = 300, far from the player at the origin. It is kinematic, so only
		// its script sets its velocity.
		GameObject player = Player(), bot = Make("Mutha", V(0, 0, 300), "Enemy", typeof(Rigidbody), typeof(MUTHA_AI), typeof(SmoothMUTHAFollow));
		bot.rigidbody.isKinematic = true;
		Script(bot, typeof(MUTHA_AI)).baby = Fab("Baby");
		Script(bot, typeof(MUTHA_AI)).explosion = Fab("Boom");
		Make("mutha_Go_L", V(5, 0, 40));
		Make("mutha_Go_R", V(-5, 0, 40));
		Make("ExplosionSpawner");
		GameObject laser = Make("Laser", V(0, 0, 300), "Untagged", typeof(LaserShow), typeof(MuthaLaserSound));
		Script(laser, typeof(LaserShow)).target = player.transform;
		Step(2);
		Assert.False(SmoothMUTHAFollow.CanShoot);
		Assert.Equal(Vector3.zero, bot.rigidbody.velocity);
		Assert.False(laser.renderer.enabled || laser.audio.isPlaying);

		// At z = 90 the bot closes in at 20 units per second, and the laser switches on with its
		// sound. At z = 50 the bot stops.
		bot.transform.position = laser.transform.position = V(0, 0, 90);
		Step(2);
		Assert.True(SmoothMUTHAFollow.CanShoot);
		Assert.Equal(V(0, 0, -20), bot.rigidbody.velocity);
		Assert.True(laser.renderer.enabled && LaserShow.muthaSound && laser.audio.isPlaying);
		bot.transform.position = V(0, 0, 50);
		Step();
		Assert.Equal(Vector3.zero, bot.rigidbody.velocity);

		LaserPickup.gotLaser = true;
		ExplodeOnImpact.EnemiesRemaining = 5;
		// A PlayerLaser hit while gotLaser is set destroys the bot, clears the flag, lowers the
		// enemy count from 5 to 4 and leaves one Boom. It also spawns two Baby clones at the
		// mutha_Go_L and mutha_Go_R points, in that order.
		Touch(bot, Make("Beam", "PlayerLaser"));
		Step();
		Assert.False(bot);
		Assert.False(LaserPickup.gotLaser);
		Assert.Equal(4, ExplodeOnImpact.EnemiesRemaining);
		Assert.Equal(1, Count("Boom(Clone)"));
		Assert.Equal(new[] { V(5, 0, 40), V(-5, 0, 40) }, Scene.Live().Where(g => g.name == "Baby(Clone)").Select(g => g.transform.position));
	}

	[Fact]
	public void J30_DrivingWaitsForOkAndFreeze()
	{
		Make("Turret", "Enemy");
		Make("Turret", "Enemy");
		// canMove starts false, freeze starts true and the Speed preference is 30. The first step
		// must read the preference, count the two Enemy-tagged turrets and clear freeze.
		GlobalVar.canMove = false;
		PlayerPrefs.SetFloat("Speed", 30);
		MoveAround.freeze = true;
		GameObject engine = Make("Engine", "Player", typeof(CharacterController), typeof(MoveAround));
		Host.Make("Briefing", "Untagged", typeof(MissionBriefing_Highway));
		Host.SetAxis("Vertical", 1);
		Step();
		Assert.Equal(2, MoveAround.GlobalCount);
		Assert.Equal(30, MoveAround.speed);
		Assert.False(MoveAround.freeze);
		Run(1);
		Assert.Equal(Vector3.zero, engine.transform.position);
		// The click is taken during the next GUI pass, so a step is needed to deliver it before
		// the engine can move.
		Host.Click("Ok");
		Step();
		// With the Vertical axis at 1 for one second at speed 30, the engine ends near (0, 0, 30).
		// While freeze is set, it does not move.
		Run(1);
		Near(V(0, 0, 30), engine.transform.position);
		MoveAround.freeze = true;
		Run(1);
		Near(V(0, 0, 30), engine.transform.position);
		MoveAround.freeze = false;
		Host.SetAxis("Vertical", 0);
		// A full Horizontal axis held for one second turns the engine to a yaw of 90 degrees,
		// within 1.
		Host.SetAxis("Horizontal", 1);
		Run(1);
		Assert.Equal(90, engine.transform.eulerAngles.y, 1);
		GlobalVar.canMove = false;
	}

	[Fact]
	public void J31_LaserCannonFiresOnlyAfterPickup()
	{
		// The pickup yaws by 1 degree on the first step. Until the laser has been picked up, the
		// beam and barrel stay hidden and C does nothing.
		GameObject player = Player(), pickup = Trigger("LaserPickup", typeof(LaserPickup)), cannon = Make("Cannon", "Untagged", typeof(ShowLasercanon));
		GameObject barrel = Child(cannon, "Barrel"), collide = Make("LaserBeamCollider"), beam = Make("Beam", "Untagged", typeof(LaserCanonScript));
		Step();
		Assert.Equal(1, pickup.transform.eulerAngles.y, 3);
		Assert.False(beam.renderer.enabled || barrel.renderer.enabled);
		Assert.True(collide.collider.isTrigger);
		Host.Press(KeyCode.C);
		Step();
		Assert.False(beam.renderer.enabled || beam.audio.isPlaying);

		Touch(pickup, player);
		Assert.True(LaserPickup.gotLaser);
		Step();
		Assert.False(pickup);
		Assert.True(barrel.renderer.enabled && cannon.renderer.enabled);
		// After the pickup, C shows the beam with its sound and makes the beam collider solid.
		// Both hold for 0.26 s and end by 0.32 s, when the collider turns back into a trigger.
		Host.Press(KeyCode.C);
		Step();
		Assert.True(beam.renderer.enabled && beam.audio.isPlaying);
		Assert.False(collide.collider.isTrigger);
		Run(0.26f);
		Assert.True(beam.renderer.enabled);
		Run(0.06f);
		Assert.False(beam.renderer.enabled);
		Assert.True(collide.collider.isTrigger);
		LaserPickup.gotLaser = false;
	}

	[Fact]
	public void J31_LaserRayEndsAtFirstHitWithin100()
	{
		GameObject caster = Make("Laser", "Untagged", typeof(LineRenderer), typeof(LaserRayCast));
		Script(caster, typeof(LaserRayCast)).line = caster.GetComponent<LineRenderer>();
		GameObject box = Make("Box", V(0, 0, 10));
		Make("Behind", V(0, 0, -10));
		Make("Farther", V(0, 0, 20));
		// The box at z = 10 is the nearest object ahead of the caster, and the object behind it is
		// ignored. The line ends at 9.5, short of the box's position.
		Step();
		Vector3[] ends = caster.GetComponent<LineRenderer>().positions;
		Assert.Equal(Vector3.zero, ends[0]);
		Assert.Equal(V(0, 0, 9.5f), ends[1]);
		// Once nothing lies within 100 ahead, the line ends at exactly 100 along the ray.
		box.transform.position = V(0, 0, 150);
		UnityEngine.Object.Destroy(GameObject.Find("Farther"));
		Step(2);
		Assert.Equal(V(0, 0, 100), ends[1]);
	}

	[Fact]
	public void J32_RocketLauncherFiresOneHomingRocket()
	{
		GameObject player = Player(), launcher = Make("Launcher", "Untagged", typeof(RocketLauncher));
		Child(launcher, "LauncherSpawnPoint");
		launcher.renderer.enabled = false;
		Script(launcher, typeof(RocketLauncher)).bulletPrefab = Fab("Rocket", typeof(Rigidbody), typeof(RocketPrefab));
		GameObject initWayPoint = Make("InitWayPoint", V(0, 0, 50), "InitWayPoint"), turret = Make("TankTurret", V(1000, 0, 0));
		initWayPoint.collider.isTrigger = true;
		GameObject pickup = Trigger("RocketPickup", typeof(RocketPickup));
		Script(pickup, typeof(RocketPickup)).initWayPoint = initWayPoint.transform;
		SmoothTankFollow.CanShoot = RocketPickup.gotIt = false;
		// Before the pickup, C spawns no rocket.
		Step();
		Host.Press(KeyCode.C);
		Step();
		Assert.Equal(0, Count("Rocket(Clone)"));

		// The touch shows the launcher, sets gotIt and SmoothTankFollow.CanShoot, and makes the
		// waypoint collider solid.
		Touch(pickup, player);
		Assert.True(launcher.renderer.enabled && RocketPickup.gotIt && SmoothTankFollow.CanShoot);
		Assert.False(initWayPoint.collider.isTrigger);
		// C is pressed on two frames, but Single requires exactly one Rocket-tagged object, and
		// gotIt is cleared after the first shot.
		Host.Press(KeyCode.C);
		Step();
		Host.Press(KeyCode.C);
		Step();
		GameObject rocket = Tagged("Rocket").Single();
		Assert.False(RocketPickup.gotIt);
		// The rocket first flies at about 50 toward the waypoint at z = 50. After touching the
		// waypoint, which is destroyed, it turns toward the TankTurret far along +x.
		Near(V(0, 0, 50), rocket.rigidbody.velocity, 0.5f);
		Touch(rocket, initWayPoint);
		Step(2);
		Assert.False(initWayPoint);
		Near(V(50, 0, 0), rocket.rigidbody.velocity, 0.5f);
		// Hitting an enemy destroys the rocket at once. The launcher goes within the following 5
		// s.
		Touch(rocket, Make("Turret", "Enemy"));
		Step();
		Assert.False(rocket);
		Assert.True(launcher);
		Run(5f);
		Assert.False(launcher);
		SmoothTankFollow.CanShoot = false;
	}

	[Fact]
	public void J33_NapalmBarrelGivesAmmoBelow250()
	{
		GameObject player = Player(), barrel = Trigger("Barrel", typeof(NapalmBarrel)), full = Trigger("Barrel", typeof(NapalmBarrel));
		Step();
		// The barrel gives ammo only below 250. At 250 the full barrel stays, while at 249 the
		// other barrel adds 100 for a total of 349 and is destroyed on the next step.
		MoveAround.AmmoCount = 250;
		Touch(full, player);
		MoveAround.AmmoCount = 249;
		Touch(barrel, player);
		Step();
		Assert.Equal(349, MoveAround.AmmoCount);
		Assert.False(barrel);
		Assert.True(full);
		MoveAround.AmmoCount = 0;
	}

	[Fact]
	public void J34_GhostModeLastsTwoMinutesOnlyForGhostMode()
	{
		// Both ghost pickups give the same effects on contact. Only GhostMode plays the warning
		// near 115 s and undoes everything by about 120 s; GhostModeHoverDam keeps the ghost state
		// and the ghost material on both objects.
		foreach (Type type in new[] { typeof(GhostMode), typeof(GhostModeHoverDam) })
		{
			Host.Reset();
			GameObject engine = Player(), car = Make("Fuel Car", "Car"), pickup = Trigger("Ghost", type);
			Material original = engine.renderer.material = new Material(), own = car.renderer.material = new Material(), ghost = new Material();
			Script(pickup, type).mat = ghost;
			Step();
			Touch(pickup, engine);
			Assert.True(MoveAround.ghost && engine.collider.isTrigger && car.collider.isTrigger);
			Assert.Same(ghost, car.renderer.material);
			Host.Run(114.9f, 0.1f);
			Assert.False(engine.audio.isPlaying);
			Host.Run(0.2f, 0.1f);
			Assert.Equal(type == typeof(GhostMode), engine.audio.isPlaying);
			Host.Run(5f, 0.1f);
			Assert.False(pickup);
			Assert.Equal(type == typeof(GhostModeHoverDam), MoveAround.ghost && engine.collider.isTrigger);
			Assert.Same(type == typeof(GhostMode) ? original : ghost, engine.renderer.material);
			Assert.Same(type == typeof(GhostMode) ? own : ghost, car.renderer.material);
		}
		MoveAround.ghost = false;

		// The room is entered twice, but the ghost sound counts one play.
		GameObject player = Player(), spook = Make("Ghost", "Untagged", typeof(Animation)), room = Trigger("Room", typeof(GhostAnimation));
		Step();
		Touch(room, player);
		Touch(room, player);
		Assert.True(spook.animation.isPlaying);
		Assert.Equal(1, spook.audio.plays);
	}

	[Fact]
	public void J35_PushingAndProps()
	{
		GameObject driver = Make("Engine", "Player", typeof(PushAround)), golfer = Make("Golfer", "Player", typeof(PushAroundGolf));
		GameObject crate = Make("Crate", "Untagged", typeof(Rigidbody)), ball = Make("Ball", "Untagged", typeof(GolfBall));
		GameObject wall = Make("Wall", "Untagged", typeof(NoKinematic));
		GameObject[] bricks = { Child(wall, "Brick", typeof(Rigidbody)), Child(wall, "Brick", typeof(Rigidbody)) };
		foreach (GameObject b in bricks) b.rigidbody.isKinematic = true;
		Make("Builder", "Untagged", typeof(BrickWallCode), typeof(ReSpacedGravity));
		MoveAround.speed = 40;
		// After the step, 25 rigid Cube objects exist and gravity is (0, -3, 0).
		Step();
		// The stub's physics step adds gravity to the non-kinematic crate, so its velocity is
		// zeroed before the pushes are measured.
		crate.rigidbody.velocity = Vector3.zero;
		Assert.Equal(25, Scene.Live().Count(g => g.name == "Cube" && g.rigidbody));
		Assert.Equal(V(0, -3, 0), Physics.gravity);

		// A hit with y at -0.5 pushes nothing. A hit with y at 0.1 gives the x and z of the
		// direction scaled by 100, with y dropped: 0.6 and 0.8 become 60 and 80.
		Host.ControllerHit(driver, crate, V(0.2f, -0.5f, 0.8f));
		Assert.Equal(Vector3.zero, crate.rigidbody.velocity);
		Host.ControllerHit(driver, crate, V(0.6f, 0.1f, 0.8f));
		Assert.Equal(V(60, 0, 80), crate.rigidbody.velocity);
		// The golfer's push of (1, 0, 0) gives 20. A kinematic crate keeps its velocity.
		Host.ControllerHit(golfer, crate, V(1, 0, 0));
		Assert.Equal(V(20, 0, 0), crate.rigidbody.velocity);
		crate.rigidbody.isKinematic = true;
		Host.ControllerHit(driver, crate, V(0, 0, 1));
		Assert.Equal(V(20, 0, 0), crate.rigidbody.velocity);

		// The ball plays its sound only when touched by the Player-tagged driver, not by the
		// crate.
		Touch(ball, crate);
		Assert.False(ball.audio.isPlaying);
		Touch(ball, driver);
		Assert.True(ball.audio.isPlaying);
		Touch(wall, driver);
		Assert.DoesNotContain(bricks, b => b.rigidbody.isKinematic);
	}

	[Fact]
	public void J36_SceneryMoves()
	{
		var spinners = new (Type type, Vector3 turn)[]
		{
			(typeof(GemStoneSpin), V(0, 0.4f, 0)), (typeof(NukeLights), V(3, 0, 0)), (typeof(ParticleRotate), V(1, 1, 1)),
			(typeof(PortalParticles), V(0, 1, 0)), (typeof(RadarSpin), V(0, 0, 1)), (typeof(WhirlWind), V(5, 0, 0)),
			(typeof(sataliteDishRotate), V(0, 0, 1)),
		};
		GameObject[] spun = spinners.Select(s => Make("Spinner", "Untagged", s.type)).ToArray();
		GameObject water = Make("Water", "Untagged", typeof(UVScroller)), lamp = Make("Lamp", "Untagged", typeof(Light), typeof(FlickerLights));
		GameObject bird = Make("Bird", "Untagged", typeof(Animation), typeof(AnimationSpeed));
		water.renderer.material = new Material();
		bird.animation.states["defaulto"] = new AnimationState();
		Make("Gull", "Untagged", typeof(SeagullSoundHeat));
		Host.Step(1, 2f);
		Assert.False(lamp.light.enabled);
		Assert.Equal(0.5f, bird.animation["defaulto"].speed);
		Vector2 main = water.renderer.material.offsets["_MainTex"], bump = water.renderer.material.offsets["_BumpMap"];
		Assert.Equal(new[] { 0.02, 0.2, -0.02857, 0.2 }, new double[] { main.x, main.y, bump.x, bump.y }.Select(f => Math.Round(f, 5)));
		SeagullSoundHeat.heat = 1;
		Run(0.2f);
		Assert.True(lamp.light.enabled);
		Assert.Equal(0.8f, SeagullSoundHeat.heat, 3);
		// Each spinner applies its fixed Euler turn once per frame. Eleven frames have run by now:
		// the step at 801 plus those of Run(0.2).
		Quaternion[] expected = spinners.Select(s => Quaternion.identity).ToArray();
		for (int frame = 0; frame < 11; frame++)
			for (int i = 0; i < spinners.Length; i++) expected[i] = expected[i] * Quaternion.Euler(spinners[i].turn.x, spinners[i].turn.y, spinners[i].turn.z);
		for (int i = 0; i < spinners.Length; i++) Near(expected[i].eulerAngles, spun[i].transform.eulerAngles);
		// Over 40 single steps, the lamp stays on for 10, off for 10, on for 10 or 11, then off to
		// the end.
		string flicker = string.Concat(Enumerable.Range(0, 40).Select(_ => { Step(); return lamp.light.enabled ? "1" : "0"; }));
		Assert.Matches("^1{10}0{10}1{10,11}0+$", flicker);
	}

	[Fact]
	public void J36_WaveMeshLiesOnTheShore()
	{
		// The shore box is centred at z = 7 with depth 6, so it spans z from 4 to 10. The moved
		// vertices at about 7.33 and at 10 lie inside that span, while the vertex at -10 stays
		// where it was.
		GameObject shore = Make("Shore", V(0, -1, 7)), wave = Make("Wave", "Untagged", typeof(MeshFilter), typeof(WaveMeshAdjustment));
		shore.collider.size = V(10, 2, 6);
		Script(wave, typeof(WaveMeshAdjustment)).col = shore.collider;
		wave.GetComponent<MeshFilter>().mesh.vertices = new[] { V(0, 0, 0), V(0, 0, -10), V(3, 0, 0), V(3, 0, 20) };
		Step();
		Vector3[] laid = wave.GetComponent<MeshFilter>().mesh.vertices;
		Near(V(0, 0, 4 + 10f / 3), laid[0]);
		Assert.Equal(V(0, 0, -10), laid[1]);
		Assert.Equal(V(3, 0, 10), laid[2]);
	}
}
