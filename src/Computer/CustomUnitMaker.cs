/*
 * Registers custom units with the game's unit database. CreateNewUnit copies an existing blueprint
 * found by GUID and gives it the new name and a random GUID. It then records the copy in both
 * database.Units and the static dico, keyed by that name. Init runs the setup and applies stats to
 * each unit in dico. The other methods set a blueprint's icon, name, faction, props or riders.
 */
using System;
using System.Collections.Generic;
using Landfall.TABS;
using UnityEngine;

namespace ModLoader_Steam
{
	public class CustomUnitMaker
	{
		public static Dictionary<string, UnitBlueprint> dico = new Dictionary<string, UnitBlueprint>();

		// The game calls this once its unit database is loaded. Stats come after every unit exists, since some take others from dico.
		public static void Init()
		{
			LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
			UnitMakerHelper.SetupCustomUnits();
			foreach (UnitBlueprint unit in CustomUnitMaker.dico.Values)
			{
				UnitMakerHelper.NewUnitStats(unit.Entity.GUID.ToString(), unit, database.Weapons, database.CombatMoves, database.UnitBases, database.Clothes, database);
			}
		}

		public static UnitBlueprint CreateNewUnit(string name, string id)
		{
			LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
			UnitBlueprint unit = UnityEngine.Object.Instantiate(database.GetUnitByGUID(new Guid(id)));
			unit.Entity = new DatabaseEntity { Name = name, GUID = Guid.NewGuid() };
			database.Units.Add(unit);
			// Dictionary.Add throws on a repeated name, but only after the copy is already in
			// database.Units.
			CustomUnitMaker.dico.Add(name, unit);
			return unit;
		}

		public static void AddUnitToFaction(UnitBlueprint unit, Sprite icon, string name, int faction)
		{
			unit.Entity.Icon = icon;
			// Renaming here leaves the unit's dico key at the name it was created with.
			unit.Entity.Name = name;
			LandfallUnitDatabase.GetDatabase().Factions[faction].Units.Add(unit);
		}

		public static void SetClothes(List<GameObject> clothes, object options, UnitBlueprint unit)
		{
			unit.m_props = clothes.ToArray();
		}

		public static void Riders(List<UnitBlueprint> riders, UnitBlueprint unit)
		{
			unit.riders = riders.ToArray();
		}
	}
}
