/*
 * Runs the mod's CustomUnitMaker against the stub unit database and checks both the blueprints it
 * registers and what its hooks do when those units spawn and attack. The static field initializer
 * builds the database singleton before the static constructor calls Init once. As a result, every
 * test shares one database and one CustomUnitMaker.dico that are already edited, and none of the
 * tests resets them. Most tests spawn a unit at the origin, take its weapon and attack a dummy,
 * then compare positions or blueprints.
 */
using System;
using System.Collections.Generic;
using Landfall.TABS;
using ModLoader_Steam;
using UnityEngine;
using Xunit;

public class ModTests
{
	private static LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();

	static ModTests()
	{
		CustomUnitMaker.Init();
	}

	private static GameObject Spawn(UnitBlueprint unit)
	{
		return unit.Spawn(new Vector3(0f, 0f, 0f));
	}

	/// <summary>
	/// Only direct children are searched, so a weapon held by a rider is never found on the mount.
	/// </summary>
	private static List<GameObject> Children<T>(GameObject unitObject) where T : Component
	{
		return unitObject.transform.children.ConvertAll((Transform child) => child.gameObject).FindAll((GameObject child) => child.GetComponent<T>() != null);
	}

	/// <summary>
	/// Spawn attaches RightWeapon before LeftWeapon, so this is the right weapon when the blueprint
	/// has one.
	/// </summary>
	private static Weapon WeaponOf(GameObject unitObject)
	{
		return ModTests.Children<Weapon>(unitObject)[0].GetComponent<Weapon>();
	}

	/// <summary>
	/// The dummy sits at (10, 0, 4), away from the origin where Spawn places units, so any move
	/// onto it shows up in a position check.
	/// </summary>
	private static GameObject AttackDummy(Weapon weapon)
	{
		GameObject dummy = new GameObject("Target Dummy");
		dummy.transform.position = new Vector3(10f, 0f, 4f);
		weapon.Attack(dummy);
		return dummy;
	}

	[Fact]
	public void StartMakesTheUnitsUnderGuidsOfTheirOwnAndNamesTheFactions()
	{
		Assert.Equal("Pirates (FAN MADE)", ModTests.database.Factions[6].Entity.Name);
		Assert.Equal("Peasant Rebellion", ModTests.database.Factions[7].Entity.Name);
		Assert.Contains("Peasant Catapult Rider", CustomUnitMaker.dico.Keys);
		Assert.Contains("Old Dragon", CustomUnitMaker.dico.Keys);
		foreach (KeyValuePair<string, UnitBlueprint> made in CustomUnitMaker.dico)
		{
			Assert.Same(made.Value, ModTests.database.GetUnitByGUID(made.Value.Entity.GUID));
			Assert.Equal(made.Key, made.Value.Entity.Name);
		}
		// The stock units keep their names, so the mod adds its units under new GUIDs rather than
		// overwriting existing entries.
		Assert.Equal("Unit 0", ModTests.database.GetUnitByGUID(new Guid("e255e083-7421-4353-9fbd-48435bf6e396")).Entity.Name);
		Assert.Equal("Snake", ModTests.database.GetUnitByGUID(new Guid("ed36ab6e-c396-4272-ae65-bf852ff75fce")).Entity.Name);
	}

	[Fact]
	public void StatsSetCostHealthWeaponsMovesIconAndFaction()
	{
		UnitBlueprint god = CustomUnitMaker.dico["Peasant God"];
		Assert.Equal(18000, god.forceCost);
		Assert.Equal(14000f, god.health);
		Assert.Same(ModTests.database.Weapons[50], god.RightWeapon);
		Assert.Same(ModTests.database.Weapons[50], god.LeftWeapon);
		Assert.Equal(new int[] { 6, 24, 2, 9, 12, 20 }, Array.ConvertAll(god.objectsToSpawnAsChildren, (GameObject move) => ModTests.database.CombatMoves.IndexOf(move)));
		Assert.Contains(god, ModTests.database.Factions[7].Units);
		Assert.Same(ModTests.database.GetUnitByGUID(new Guid("eaedc2bf-462a-4383-b74d-4224addd8660")).Entity.Icon, god.Entity.Icon);
		// The stub gives every stock unit 100 health, so the Peasant Giant is expected to have
		// 120000.
		Assert.Equal(ModTests.database.GetUnitByGUID(new Guid("e255e083-7421-4353-9fbd-48435bf6e396")).health * 1200f, CustomUnitMaker.dico["Peasant Giant"].health);
	}

	[Fact]
	public void StatsDressUnitsAndMountRiders()
	{
		UnitBlueprint samurai = CustomUnitMaker.dico["Samurai Grandmaster"];
		Assert.Equal(12, samurai.m_props.Length);
		Assert.Same(ModTests.database.Clothes[143], samurai.m_props[11]);
		Assert.Contains(samurai, ModTests.database.Factions[8].Units);
		UnitBlueprint ship = CustomUnitMaker.dico["Pirate Ship"];
		Assert.Same(ModTests.database.UnitBases[7], ship.UnitBase);
		Assert.Equal(new string[] { "Pirate Ship Rider", "Pirate Ship Rider", "Pirate Ship Rider", "Pirate Slave", "Pirate Slave" }, Array.ConvertAll(ship.riders, (UnitBlueprint rider) => rider.Entity.Name));
		Assert.Contains(ship, ModTests.database.Factions[6].Units);
		Assert.Same(CustomUnitMaker.dico["Peasant Catapult Rider"], Assert.Single(CustomUnitMaker.dico["Peasant Catapult"].riders));
	}

	[Fact]
	public void SpawnTunesEachUnitsOwnCopyOfItsWeapon()
	{
		float range = ModTests.database.Weapons[17].GetComponent<Weapon>().maxRange;
		// Spawning twice shows the tuning is applied to each instantiated copy. If the prefab were
		// edited, the second pass would give range / 1.5 / 1.5. In the stub, Weapons[17] has range
		// 3 + 17 = 20, so 13.33333 is expected each time.
		for (int i = 0; i < 2; i++)
		{
			Weapon weapon = ModTests.WeaponOf(ModTests.Spawn(CustomUnitMaker.dico["Peasant Thief"]));
			Assert.Equal(0.36f, weapon.transform.localScale.y, 5);
			Assert.Equal(range / 1.5f, weapon.maxRange, 5);
			Assert.Equal(0.3f, weapon.internalCooldown);
		}
		// The prefab itself must keep its original range.
		Assert.Equal(range, ModTests.database.Weapons[17].GetComponent<Weapon>().maxRange);
	}

	[Fact]
	public void BlinkDaggerMovesItsHolderOntoTheTarget()
	{
		GameObject unitObject = ModTests.Spawn(CustomUnitMaker.dico["Peasant Blink Dagger"]);
		Weapon weapon = ModTests.WeaponOf(unitObject);
		Assert.IsType<BlinkDagger>(Assert.Single(weapon.attackEffects));
		GameObject dummy = ModTests.AttackDummy(weapon);
		Assert.Equal(dummy.transform.position, unitObject.transform.position);
	}

	[Fact]
	public void OnlyTheModsSnakeStaysAlive()
	{
		Assert.False(ModTests.Spawn(CustomUnitMaker.dico["Snake"]).GetComponent<KillAfterSeconds>().enabled);
		// The stock Snake shares the mod Snake's GUID, yet its timer stays enabled, so the change
		// belongs to the mod's own blueprint only.
		Assert.True(ModTests.Spawn(ModTests.database.GetUnitByGUID(new Guid("ed36ab6e-c396-4272-ae65-bf852ff75fce"))).GetComponent<KillAfterSeconds>().enabled);
	}

	[Fact]
	public void PeasantBarracksBringsTheModsPeasant()
	{
		Weapon weapon = ModTests.WeaponOf(ModTests.Spawn(CustomUnitMaker.dico["Peasant Barracks"]));
		GameObject dummy = ModTests.AttackDummy(weapon);
		// spawnedUnit holds only the unit from the latest attack.
		GameObject spawned = weapon.gameObject.GetComponent<SpawnUnitEffect>().spawnedUnit;
		Assert.Same(CustomUnitMaker.dico["Peasant"], spawned.GetComponent<Unit>().unitBlueprint);
		Assert.Equal(dummy.transform.position, spawned.transform.position);
	}

	[Fact]
	public void SummonerNeverBringsTheUnitsAtIndexes46And52()
	{
		Weapon weapon = ModTests.WeaponOf(ModTests.Spawn(ModTests.database.Units.Find((UnitBlueprint unit) => unit.Entity.Name == "Summoner")));
		HashSet<int> brought = new HashSet<int>();
		// The check is statistical: 400 attacks must produce more than 20 distinct indexes in
		// database.Units, and neither 46 nor 52 may appear.
		for (int i = 0; i < 400; i++)
		{
			ModTests.AttackDummy(weapon);
			brought.Add(ModTests.database.Units.IndexOf(weapon.gameObject.GetComponent<SpawnUnitEffect>().spawnedUnit.GetComponent<Unit>().unitBlueprint));
		}
		Assert.DoesNotContain(46, brought);
		Assert.DoesNotContain(52, brought);
		Assert.True(brought.Count > 20);
	}

	[Fact]
	public void FireSnakeGetsItsCombatMoveAtItsHead()
	{
		// The stub Snake carries CombatMoves[3], which Spawn places at the unit's position (2, 0,
		// 3). The head sits one unit higher, at (2, 1, 3), so equality shows the combat-move hook
		// moved the child up to the head.
		GameObject unitObject = CustomUnitMaker.CreateNewUnit("Fire Snake", "ed36ab6e-c396-4272-ae65-bf852ff75fce").Spawn(new Vector3(2f, 0f, 3f));
		GameObject move = unitObject.transform.children.Find((Transform child) => child.gameObject.name == "Combat Move 3").gameObject;
		Assert.Equal(unitObject.GetComponent<Unit>().data.head.position, move.transform.position);
	}

	[Fact]
	public void PirateShipSpawnsCarryingItsRiders()
	{
		// Weapons carry no Unit component, so only the riders are collected, in the order of the
		// riders array.
		List<GameObject> riders = ModTests.Children<Unit>(ModTests.Spawn(CustomUnitMaker.dico["Pirate Ship"]));
		Assert.Equal(new string[] { "Pirate Ship Rider", "Pirate Ship Rider", "Pirate Ship Rider", "Pirate Slave", "Pirate Slave" }, riders.ConvertAll((GameObject rider) => rider.name).ToArray());
	}
}
