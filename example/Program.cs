// The host's part for one small level built in code from the real scripts: the briefing, the
// Player's train, two enemies, the escape portal and the death screen. It clicks, drives, shoots
// and finishes, printing what the screen shows at each step.
using System;
using UnityEngine;

static class Program
{
	static void Show(string step)
	{
		Console.WriteLine("== " + step);
		foreach (Host.Control c in Host.Drawn)
			Console.WriteLine($"  {c.Kind}: {c.Text?.Trim().Replace("\n", " / ")}");
		if (Host.LevelsLoaded.Count > 0)
			Console.WriteLine("  levels asked for: " + string.Join(", ", Host.LevelsLoaded));
	}

	static void Main()
	{
		Host.Reset(level: 5);
		Transform explosion = Host.Prefab("Explosion", "Untagged", typeof(KillMeOverTime)).transform;
		Host.Make("Briefing", "Untagged", typeof(MissionBriefing_Highway));
		Host.Make("HUD", "Untagged", typeof(DeadGUI));
		GameObject[] enemies = { Host.Make("Turret A", "Enemy", typeof(Collider), typeof(ExplodeOnImpact)),
			Host.Make("Turret B", "Enemy", typeof(Collider), typeof(ExplodeOnImpact)) };
		enemies[1].transform.position = new Vector3(0, 0, 60);
		GameObject engine = Host.Make("Engine", "Player", typeof(CharacterController), typeof(MoveAround));
		Host.Make("Fuel Car", "Car", typeof(Collider));
		GameObject portal = Host.Make("EscapePortal", "EscapePortal", typeof(Collider), typeof(EndScene));
		portal.collider.isTrigger = true;
		foreach (GameObject go in enemies) go.GetComponent<ExplodeOnImpact>().explosion = explosion;

		Host.Step();
		Show("level start");
		Host.Click("Ok");
		Host.Step(2);
		Show("after Ok");

		Host.SetAxis("Vertical", 1);
		Host.Run(1);
		Host.SetAxis("Vertical", 0);
		Console.WriteLine("== drove one second to " + engine.transform.position);

		foreach (GameObject enemy in enemies)
		{
			Host.Contact(enemy, Host.Make("Shot", "playerProjo", typeof(Collider)));
			Host.Step();
			Show("shot " + enemy.name);
		}

		Host.Run(2);
		Host.Contact(engine, portal);
		Host.Step();
		Show("at the escape portal");
		Host.Click("Quit");
		Host.Step();
		Show("after Quit");
		foreach (Exception e in Host.Errors) Console.WriteLine("script error: " + e.Message);
	}
}
