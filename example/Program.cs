// The game's part: it starts the mod once the unit database is loaded, lists factions 6 to 8, then spawns each unit
// named as an argument and has each of its weapons attack a target dummy once.
using System;
using System.Collections.Generic;
using Landfall.TABS;
using ModLoader_Steam;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Init runs before the listing and the name search, so units it adds to the database are in
	/// place for both.
	/// </summary>
	public static void Main(string[] args)
	{
		LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
		CustomUnitMaker.Init();
		// Factions are read by index 6 through 8 inclusive, so the database needs at least nine of
		// them or the indexing fails.
		for (int i = 6; i <= 8; i++)
		{
			Console.WriteLine("Faction " + i + ": " + database.Factions[i].Entity.Name);
			foreach (UnitBlueprint unit in database.Factions[i].Units)
			{
				Console.WriteLine("  " + unit.Entity.Name + ", cost " + unit.forceCost + ", health " + unit.health);
			}
		}
		foreach (string name in args)
		{
			// Names match exactly and case-sensitively. Every unit with that name is spawned, and
			// a name with no match only prints a notice.
			List<UnitBlueprint> units = database.Units.FindAll((UnitBlueprint unit) => unit.Entity.Name == name);
			if (units.Count == 0)
			{
				Console.WriteLine("No unit is named " + name + ".");
			}
			foreach (UnitBlueprint unit in units)
			{
				Program.SpawnAndAttack(unit);
			}
		}
	}

	private static void SpawnAndAttack(UnitBlueprint unit)
	{
		GameObject unitObject = unit.Spawn(new Vector3(0f, 0f, 0f));
		Console.WriteLine();
		Console.WriteLine("Spawned " + unit.Entity.Name + " (" + unit.Entity.GUID + ") at " + unitObject.transform.position);
		KillAfterSeconds killAfterSeconds = unitObject.GetComponent<KillAfterSeconds>();
		if (killAfterSeconds != null)
		{
			Console.WriteLine("  KillAfterSeconds, enabled: " + killAfterSeconds.enabled);
		}
		List<Weapon> weapons = new List<Weapon>();
		// Only direct children are walked. A child with both a Weapon and a Unit counts as a
		// weapon, and a child with neither is reported as a combat move.
		foreach (Transform child in unitObject.transform.children)
		{
			Weapon weapon = child.gameObject.GetComponent<Weapon>();
			Unit rider = child.gameObject.GetComponent<Unit>();
			if (weapon != null)
			{
				weapons.Add(weapon);
				string[] effects = Array.ConvertAll(weapon.attackEffects, (AttackEffect effect) => effect.GetType().Name);
				Console.WriteLine("  weapon " + child.gameObject.name + ": scale " + child.localScale + ", range " + weapon.maxRange + ", cooldown " + weapon.internalCooldown + ", attack effects: " + string.Join(", ", effects));
			}
			else if (rider != null)
			{
				Console.WriteLine("  rider " + rider.unitBlueprint.Entity.Name);
			}
			else
			{
				Console.WriteLine("  combat move " + child.gameObject.name + " at " + child.position);
			}
		}
		// The dummy has no components and only gives the attacks a target position ten units along
		// x.
		GameObject dummy = new GameObject("Target Dummy");
		dummy.transform.position = new Vector3(10f, 0f, 0f);
		foreach (Weapon weapon in weapons)
		{
			weapon.Attack(dummy);
			// The unit's position is printed after each attack, so an effect that moves the
			// weapon's parent onto the target would show (10, 0, 0) here.
			Console.WriteLine("  " + weapon.gameObject.name + " attacks the dummy at " + dummy.transform.position + ": " + unit.Entity.Name + " stands at " + unitObject.transform.position);
			// Only the weapon's own object is searched.
			SpawnUnitEffect spawner = weapon.gameObject.GetComponent<SpawnUnitEffect>();
			if (spawner != null)
			{
				Console.WriteLine("    the attack spawned " + spawner.spawnedUnit.name);
			}
		}
	}
}
