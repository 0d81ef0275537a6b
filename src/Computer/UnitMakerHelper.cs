/*
 * Customises a fixed set of named units. SetupCustomUnits renames two factions and asks
 * CustomUnitMaker to create each unit from a name and a GUID string. The other static methods are
 * hooks keyed on the blueprint's Entity.Name: NewUnitStats overwrites stats, prefabs and clothes
 * and registers the unit, EditUnitWeapon retunes weapon objects, and EventsAfterSpawn and
 * EditUnitCombatMove adjust spawned objects. EditProjectileUnitType can swap the unit type a
 * parent produces. The only shared state is peasantGuid, which NewUnitStats writes and
 * EditProjectileUnitType reads.
 */
using System;
using System.Collections.Generic;
using ModLoader_Steam;
using UnityEngine;

namespace Landfall.TABS
{
	/// <summary>
	/// Every hook compares unit.Entity.Name with exact, case-sensitive string equality. If a name
	/// passed to CreateNewUnit is changed without changing the matching test here, no branch
	/// matches and that unit is left as it is.
	/// </summary>
	public class UnitMakerHelper
	{
		/// <summary>
		/// Applies per-name overrides to a blueprint. Each branch is a separate if, but the names
		/// tested are all distinct, so at most one branch runs per call; a name with no branch
		/// leaves the blueprint unchanged. Prefabs are chosen by fixed positions in weapons,
		/// combatMoves, unitBases and clothes. Those lists must keep their order and be long enough
		/// for the highest index used, clothes[207], or the List indexer throws
		/// ArgumentOutOfRangeException. The id parameter only affects the Snake branch.
		/// </summary>
		public static void NewUnitStats(string id, UnitBlueprint unit, List<GameObject> weapons, List<GameObject> combatMoves, List<GameObject> unitBases, List<GameObject> clothes, LandfallUnitDatabase database)
		{
			if (unit.Entity.Name == "Peasant Blink Dagger")
			{
				unit.RightWeapon = weapons[17];
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				// Assigning a freshly built array replaces whatever child objects the blueprint
				// already carried; nothing is appended.
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[0]
				}.ToArray();
				unit.forceCost = 350;
				unit.health = 150f;
				unit.maxSizeRandom = 1.2f;
				unit.minSizeRandom = 1f;
				unit.vocalRef = "Farmer Attack Vocals/Farmer";
				unit.deathRef = "Farmer Death Vocals/Farmer";
				// The icon is borrowed from another unit looked up by GUID. The lookup result is
				// dereferenced without a check, so this relies on that GUID resolving to a unit.
				// The trailing number passed to AddUnitToFaction is 6, 7 or 8 depending on the
				// branch.
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name, 7);
			}
			// Both hands get weapons[50] with holdinigWithTwoHands off. EditUnitWeapon later
			// shrinks this unit's weapons by 2.5 and adds BlinkDagger to them.
			if (unit.Entity.Name == "Peasant God")
			{
				unit.RightWeapon = weapons[50];
				unit.LeftWeapon = weapons[50];
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.balanceMultiplier = 1000f;
				unit.balanceForceMultiplier = 5f;
				unit.forceCost = 18000;
				unit.health = 14000f;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				// The six moves go into the array in the order listed.
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[6],
					combatMoves[24],
					combatMoves[2],
					combatMoves[9],
					combatMoves[12],
					combatMoves[20]
				}.ToArray();
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("eaedc2bf-462a-4383-b74d-4224addd8660")).Entity.Icon, unit.Entity.Name, 7);
			}
			// Sizes, speed and voice match the Chaos Peasant branch; the two differ in weapon,
			// cost, health and moves.
			if (unit.Entity.Name == "Peasant King Assistant")
			{
				unit.RightWeapon = weapons[33];
				// Setting the min and max this close pins the size into a 0.001-wide band between
				// 1.25 and 1.251.
				unit.maxSizeRandom = 1.251f;
				unit.minSizeRandom = 1.25f;
				unit.movementSpeedMuiltiplier = 2f;
				unit.holdinigWithTwoHands = true;
				unit.walkBackwardsWhenInRange = false;
				unit.balanceMultiplier = 1000f;
				unit.forceCost = 8000;
				unit.health = 10000f;
				unit.vocalRef = "Viking Attack Vocals/Jarl";
				unit.deathRef = "Viking Death Vocals/Jarl";
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[24],
					combatMoves[20],
					combatMoves[4]
				}.ToArray();
				// Clothes go to SetClothes in the listed order, with null as the second argument.
				// clothes[180] also appears in the Samurai Grandmaster list.
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[76],
					clothes[75],
					clothes[74],
					clothes[73],
					clothes[180],
					clothes[77]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("84cc2daa-9b57-4108-84fd-2f5465bb251c")).Entity.Icon, unit.Entity.Name, 7);
			}
			// This branch passes 8 as the trailing AddUnitToFaction argument, as do Chaos Peasant
			// and Star Platinum.
			if (unit.Entity.Name == "Samurai Grandmaster")
			{
				unit.RightWeapon = weapons[45];
				unit.walkBackwardsWhenInRange = false;
				unit.balanceMultiplier = 1000f;
				unit.forceCost = 5000;
				unit.health = 6000f;
				unit.maxSizeRandom = 1.71f;
				unit.minSizeRandom = 1f;
				unit.vocalRef = "Dynasty Attack Vocals/Samurai";
				unit.deathRef = "Dynasty Death Vocals/Samurai";
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[12],
					combatMoves[0],
					combatMoves[20]
				}.ToArray();
				// Twelve clothing prefabs are applied in one SetClothes call. Indices 136 to 161
				// are not consecutive, so the order here is the order SetClothes receives them.
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[136],
					clothes[138],
					clothes[137],
					clothes[159],
					clothes[152],
					clothes[161],
					clothes[160],
					clothes[180],
					clothes[140],
					clothes[141],
					clothes[142],
					clothes[143]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("d5283af5-4292-480c-b6d1-d6b3e6689a24")).Entity.Icon, unit.Entity.Name, 8);
			}
			// This branch shares its icon GUID with Peasant, the rider units, Peasant Giant, Dark
			// Peasant, Star Platinum and Blunderbuss.
			if (unit.Entity.Name == "Peasant King")
			{
				unit.forceCost = 9500;
				unit.health = 7000f;
				unit.maxSizeRandom = 1.71f;
				unit.minSizeRandom = 1.2f;
				unit.vocalRef = "Ancient Attack Vocals/Zeus";
				unit.deathRef = "Ancient Death Vocals/Zeus";
				unit.balanceMultiplier = 1000f;
				unit.walkBackwardsWhenInRange = false;
				unit.RightWeapon = weapons[50];
				unit.LeftWeapon = weapons[50];
				// combatMoves[12] is listed four times, so the resulting array has five slots:
				// combatMoves[6] followed by four entries of the same prefab.
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[6],
					combatMoves[12],
					combatMoves[12],
					combatMoves[12],
					combatMoves[12]
				}.ToArray();
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[73],
					clothes[29],
					clothes[30],
					clothes[36],
					clothes[81]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 7);
			}
			// Unlike most peasant branches, walkBackwardsWhenInRange is true here, and the two
			// hands get different weapons (16 and 17).
			if (unit.Entity.Name == "Peasant Soldier")
			{
				unit.forceCost = 1000;
				unit.health = 650f;
				unit.balanceMultiplier = 1000f;
				unit.walkBackwardsWhenInRange = true;
				unit.RightWeapon = weapons[16];
				unit.LeftWeapon = weapons[17];
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[129],
					clothes[130],
					clothes[118]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("c0c16c86-6f99-440e-9279-7a4aa6c3cbd4")).Entity.Icon, unit.Entity.Name, 7);
			}
			// This is the only branch that writes peasantGuid. EditProjectileUnitType returns the
			// unit with this GUID for a Peasant Barracks parent, so the Peasant blueprint must
			// pass through here before that swap is needed.
			if (unit.Entity.Name == "Peasant")
			{
				UnitMakerHelper.peasantGuid = unit.Entity.GUID;
				unit.forceCost = 20;
				unit.walkBackwardsWhenInRange = false;
				// Props and the right-hand weapon are cleared. LeftWeapon is not touched, so it
				// keeps whatever the blueprint had on entry.
				unit.m_props = null;
				unit.RightWeapon = null;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 7);
			}
			// Same settings as the Peasant branch, without props clearing or peasantGuid. The
			// Peasant Catapult branch uses this blueprint as its rider.
			if (unit.Entity.Name == "Peasant Catapult Rider")
			{
				unit.forceCost = 20;
				unit.walkBackwardsWhenInRange = false;
				unit.RightWeapon = null;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 7);
			}
			// Same settings as the Catapult Rider branch. The Peasant Ballista branch uses this
			// blueprint as its rider.
			if (unit.Entity.Name == "Peasant Ballista Rider")
			{
				unit.forceCost = 20;
				unit.walkBackwardsWhenInRange = false;
				unit.RightWeapon = null;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Apprentice")
			{
				unit.RightWeapon = weapons[13];
				unit.LeftWeapon = weapons[8];
				unit.maxSizeRandom = 1.251f;
				unit.minSizeRandom = 1.25f;
				unit.movementSpeedMuiltiplier = 2f;
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.balanceMultiplier = 1000f;
				unit.forceCost = 1250;
				unit.health = 500f;
				unit.vocalRef = "Viking Attack Vocals/Headbutter";
				unit.deathRef = "Viking Death Vocals/Headbutter";
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[0],
					combatMoves[12],
					combatMoves[5]
				}.ToArray();
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("65225bcb-db8c-42d7-ab71-c7f8199e1e09")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Giant")
			{
				unit.forceCost = 3000;
				unit.walkBackwardsWhenInRange = false;
				unit.m_props = null;
				unit.RightWeapon = weapons[50];
				unit.LeftWeapon = weapons[50];
				unit.maxSizeRandom = 2.051f;
				unit.minSizeRandom = 2f;
				// Health is multiplied rather than set, so the result depends on the value carried
				// in. For example, an incoming 100 becomes 120000.
				unit.health *= 1200f;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 7);
			}
			// This branch and the similar small ones that follow only set cost, stance flags,
			// weapon and voice. Their weapon scale, range and cooldown tuning lives in
			// EditUnitWeapon under the same names.
			if (unit.Entity.Name == "Peasant Thief")
			{
				unit.forceCost = 50;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = false;
				unit.RightWeapon = weapons[17];
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Squire")
			{
				unit.forceCost = 90;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = true;
				unit.RightWeapon = weapons[17];
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Spear")
			{
				unit.forceCost = 150;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = true;
				unit.RightWeapon = weapons[21];
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("02e63eb6-a1eb-4c34-80f7-e0c33a2bd974")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Shield")
			{
				unit.forceCost = 100;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = true;
				unit.RightWeapon = weapons[20];
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("f1336a63-fe02-410e-93d5-582788be64f4")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Apple Thrower")
			{
				unit.forceCost = 150;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = false;
				unit.RightWeapon = weapons[51];
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("1a06b119-fdf8-4f75-9b8d-e384db2bca41")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Sickle")
			{
				unit.forceCost = 160;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = false;
				unit.RightWeapon = weapons[10];
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("1a06b119-fdf8-4f75-9b8d-e384db2bca41")).Entity.Icon, unit.Entity.Name, 7);
			}
			// Both hands get weapons[13], the same prefab the Apprentice holds in the right hand
			// and the Pirate Pawn in the left.
			if (unit.Entity.Name == "Snake Trainer")
			{
				unit.forceCost = 300;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = false;
				unit.RightWeapon = weapons[13];
				unit.LeftWeapon = weapons[13];
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Archer")
			{
				unit.forceCost = 130;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = true;
				unit.RightWeapon = weapons[14];
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("10e7d506-2f85-42da-9f45-c0935229dcf1")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Potion Thrower")
			{
				unit.forceCost = 130;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = false;
				unit.RightWeapon = weapons[9];
				unit.LeftWeapon = weapons[8];
				unit.vocalRef = "Viking Attack Vocals/Headbutter";
				unit.deathRef = "Viking Death Vocals/Headbutter";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("611c3096-69e7-47f0-92af-6c0c08e64cb2")).Entity.Icon, unit.Entity.Name, 7);
			}
			// combatMoves[27] appears four times, giving nine array entries in total. This branch
			// has the highest forceCost set in this method.
			if (unit.Entity.Name == "Chaos Peasant")
			{
				unit.RightWeapon = weapons[18];
				unit.LeftWeapon = weapons[18];
				unit.maxSizeRandom = 1.251f;
				unit.minSizeRandom = 1.25f;
				unit.movementSpeedMuiltiplier = 2f;
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.balanceMultiplier = 1000f;
				unit.forceCost = 50000;
				unit.health = 15000f;
				unit.vocalRef = "Viking Attack Vocals/Jarl";
				unit.deathRef = "Viking Death Vocals/Jarl";
				// combatMoves[24], [20] and [4] lead the list in the same order as in the Peasant
				// King Assistant branch.
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[24],
					combatMoves[20],
					combatMoves[4],
					combatMoves[27],
					combatMoves[27],
					combatMoves[27],
					combatMoves[27],
					combatMoves[18],
					combatMoves[19]
				}.ToArray();
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("611c3096-69e7-47f0-92af-6c0c08e64cb2")).Entity.Icon, unit.Entity.Name, 8);
			}
			// A Peasant Barracks parent also triggers a unit swap in EditProjectileUnitType, which
			// returns the Peasant blueprint.
			if (unit.Entity.Name == "Peasant Barracks")
			{
				unit.forceCost = 2500;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = false;
				unit.RightWeapon = weapons[11];
				unit.LeftWeapon = weapons[11];
				unit.health = 3000f;
				unit.vocalRef = "Farmer Attack Vocals/Scarecrow";
				unit.deathRef = "Farmer Death Vocals/Scarecrow";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("6311a5fa-8a01-42b6-828b-e9dc62e4f7c6")).Entity.Icon, unit.Entity.Name, 7);
			}
			// Runs only when the incoming id differs from the GUID string that SetupCustomUnits
			// passes when creating Snake. EventsAfterSpawn uses the same test, so the two hooks
			// always agree on which Snakes they touch.
			if (unit.Entity.Name == "Snake" && id != "ed36ab6e-c396-4272-ae65-bf852ff75fce")
			{
				unit.forceCost = 200;
				// Targeting priority is copied from the unit whose GUID most Pirate and Peasant
				// units are created with. Voices come from the unit whose GUID is compared against
				// id.
				unit.targetingPriorityMultiplier = database.GetUnitByGUID(new Guid("e255e083-7421-4353-9fbd-48435bf6e396")).targetingPriorityMultiplier;
				unit.vocalRef = database.GetUnitByGUID(new Guid("ed36ab6e-c396-4272-ae65-bf852ff75fce")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new Guid("ed36ab6e-c396-4272-ae65-bf852ff75fce")).deathRef;
				unit.excludeFromWinCondition = false;
				unit.maxSizeRandom = 2.71f;
				unit.minSizeRandom = 2.7f;
				// Health is scaled, not replaced: an incoming 200 becomes 300.
				unit.health *= 1.5f;
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("418e995d-524a-440f-8a35-3112b85f3965")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Dark Peasant")
			{
				unit.forceCost = 10000;
				unit.walkBackwardsWhenInRange = false;
				unit.m_props = null;
				unit.RightWeapon = weapons[4];
				unit.LeftWeapon = weapons[4];
				unit.maxSizeRandom = 1.2f;
				unit.minSizeRandom = 1.2f;
				// Multiplies the incoming health: an incoming 80 becomes 96000.
				unit.health *= 1200f;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Pirate Pawn")
			{
				unit.forceCost = 200;
				unit.walkBackwardsWhenInRange = false;
				unit.holdinigWithTwoHands = false;
				unit.RightWeapon = weapons[6];
				unit.LeftWeapon = weapons[13];
				unit.vocalRef = "Viking Attack Vocals/Jarl";
				unit.deathRef = "Viking Death Vocals/Jarl";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).Entity.Icon, unit.Entity.Name, 6);
			}
			// movementSpeedMuiltiplier 3 matches the wheelbarrow, horse, catapult and ballista
			// branches. The left hand gets weapons[26], the Pirate Slapper's right-hand weapon.
			if (unit.Entity.Name == "Star Platinum")
			{
				unit.forceCost = 10000;
				unit.walkBackwardsWhenInRange = false;
				unit.m_props = null;
				unit.RightWeapon = weapons[50];
				unit.LeftWeapon = weapons[26];
				unit.maxSizeRandom = 1.251f;
				unit.movementSpeedMuiltiplier = 3f;
				unit.minSizeRandom = 1.2f;
				unit.health *= 1200f;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 8);
			}
			// walkBackwardsWhenInRange is true here, as for Peasant Soldier, Pirate Slave and
			// Pirate Drunk.
			if (unit.Entity.Name == "Blunderbuss")
			{
				unit.forceCost = 1000;
				unit.walkBackwardsWhenInRange = true;
				unit.RightWeapon = weapons[49];
				unit.holdinigWithTwoHands = true;
				unit.maxSizeRandom = 1.251f;
				unit.minSizeRandom = 1.2f;
				unit.vocalRef = "Viking Attack Vocals/Headbutter";
				unit.deathRef = "Viking Death Vocals/Headbutter";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("a7765c3d-b154-4fee-9ce9-8fdb80a5700e")).Entity.Icon, unit.Entity.Name, 6);
			}
			// Sets balanceForceMultiplier 5 alongside balanceMultiplier 1000, as the Peasant God
			// branch does.
			if (unit.Entity.Name == "Pirate Swordsman")
			{
				unit.RightWeapon = weapons[34];
				unit.holdinigWithTwoHands = true;
				unit.walkBackwardsWhenInRange = false;
				unit.balanceMultiplier = 1000f;
				unit.balanceForceMultiplier = 5f;
				unit.forceCost = 200;
				unit.health = 400f;
				unit.vocalRef = "Viking Attack Vocals/Headbutter";
				unit.deathRef = "Viking Death Vocals/Headbutter";
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[0]
				}.ToArray();
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[196],
					clothes[197],
					clothes[198]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("d82622ba-592b-4662-b96c-3c80c4983c01")).Entity.Icon, unit.Entity.Name, 6);
			}
			// Both hands get weapons[52], the prefab the Pirate Ship Rider holds two-handed.
			if (unit.Entity.Name == "Pirate Paddler")
			{
				unit.RightWeapon = weapons[52];
				unit.LeftWeapon = weapons[52];
				unit.movementSpeedMuiltiplier = 1f;
				unit.holdinigWithTwoHands = false;
				unit.walkBackwardsWhenInRange = false;
				unit.balanceMultiplier = 1000f;
				unit.forceCost = 300;
				unit.health = 300f;
				unit.vocalRef = "Viking Attack Vocals/Headbutter";
				unit.deathRef = "Viking Death Vocals/Headbutter";
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[18]
				}.ToArray();
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[198]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978")).Entity.Icon, unit.Entity.Name, 6);
			}
			// Both weapons are nulled, leaving the unit unarmed. The Pirate Ship branch seats two
			// of these as riders.
			if (unit.Entity.Name == "Pirate Slave")
			{
				unit.RightWeapon = null;
				unit.LeftWeapon = null;
				unit.walkBackwardsWhenInRange = true;
				unit.balanceMultiplier = 1000f;
				unit.forceCost = 10;
				unit.health = 50f;
				// Size is held near 0.7, the smallest range set in this method.
				unit.maxSizeRandom = 0.71f;
				unit.minSizeRandom = 0.7f;
				unit.vocalRef = "Viking Attack Vocals/Jarl";
				unit.deathRef = "Viking Death Vocals/Jarl";
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[207]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("8f70b9ae-dc45-47c5-954e-22a415c747df")).Entity.Icon, unit.Entity.Name, 6);
			}
			if (unit.Entity.Name == "Pirate Slapper")
			{
				unit.forceCost = 300;
				unit.health = 200f;
				unit.holdinigWithTwoHands = false;
				unit.vocalRef = "Ancient Attack Vocals/Minotaur";
				unit.deathRef = "Ancient Death Vocals/Minotaur";
				unit.balanceMultiplier = 1000f;
				unit.walkBackwardsWhenInRange = false;
				unit.RightWeapon = weapons[26];
				// An empty array clears any child objects the blueprint carried in, instead of
				// leaving them.
				unit.objectsToSpawnAsChildren = new List<GameObject>().ToArray();
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[198],
					clothes[196],
					clothes[177],
					clothes[195],
					clothes[205]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("fab949d9-af69-4bb0-be55-8452318c4fc4")).Entity.Icon, unit.Entity.Name, 6);
			}
			if (unit.Entity.Name == "Pirate Drunk")
			{
				unit.forceCost = 300;
				unit.health = 650f;
				unit.balanceMultiplier = 1000f;
				unit.walkBackwardsWhenInRange = true;
				unit.LeftWeapon = weapons[9];
				unit.RightWeapon = weapons[9];
				// Voice references are copied from another unit's blueprint instead of being set
				// by path string.
				unit.vocalRef = database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).vocalRef;
				unit.deathRef = database.GetUnitByGUID(new Guid("8f4d6831-f796-4bbe-b681-3bed18cfddc5")).deathRef;
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[52],
					clothes[206],
					clothes[195]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("3b783180-e117-45ff-933e-5a3094cc5113")).Entity.Icon, unit.Entity.Name, 6);
			}
			if (unit.Entity.Name == "Pirate Ship")
			{
				// The five rider blueprints are looked up by exact name in CustomUnitMaker.dico
				// when this branch runs, so those names must already be keys there. Repeated names
				// produce repeated entries in the list passed to Riders.
				CustomUnitMaker.Riders(new List<UnitBlueprint>
				{
					CustomUnitMaker.dico["Pirate Ship Rider"],
					CustomUnitMaker.dico["Pirate Ship Rider"],
					CustomUnitMaker.dico["Pirate Ship Rider"],
					CustomUnitMaker.dico["Pirate Slave"],
					CustomUnitMaker.dico["Pirate Slave"]
				}, unit);
				unit.forceCost = 800;
				// unitBases[7] is shared with Peasant Ship; the two branches also share cost and
				// icon and differ in riders and trailing argument.
				unit.UnitBase = unitBases[7];
				unit.walkBackwardsWhenInRange = false;
				unit.m_props = null;
				unit.RightWeapon = null;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("bcd1c815-9329-4f4e-876d-5a16c523b207")).Entity.Icon, unit.Entity.Name, 6);
			}
			if (unit.Entity.Name == "Peasant Ship")
			{
				// Riders are looked up by name at call time, like the Pirate Ship crew, so these
				// names must already be in dico.
				CustomUnitMaker.Riders(new List<UnitBlueprint>
				{
					CustomUnitMaker.dico["Peasant Apple Thrower"],
					CustomUnitMaker.dico["Peasant Archer"],
					CustomUnitMaker.dico["Peasant Apple Thrower"],
					CustomUnitMaker.dico["Peasant"],
					CustomUnitMaker.dico["Peasant"]
				}, unit);
				unit.forceCost = 800;
				unit.UnitBase = unitBases[7];
				unit.walkBackwardsWhenInRange = false;
				unit.m_props = null;
				unit.RightWeapon = null;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("bcd1c815-9329-4f4e-876d-5a16c523b207")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant War Mammoth")
			{
				CustomUnitMaker.Riders(new List<UnitBlueprint>
				{
					CustomUnitMaker.dico["Peasant Archer"]
				}, unit);
				unit.forceCost = 2700;
				// unitBases[1] is also used by Peasant Horse.
				unit.UnitBase = unitBases[1];
				unit.walkBackwardsWhenInRange = false;
				unit.movementSpeedMuiltiplier = 1f;
				unit.m_props = null;
				unit.RightWeapon = null;
				// Health is set absolutely here, unlike the multiplicative Giant and Dark Peasant
				// branches.
				unit.health = 3000f;
				unit.vocalRef = "Tribal Attack Vocals/Mammoth";
				unit.deathRef = "Tribal Death Vocals/Mammoth";
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[21]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("bd8472cd-5c2f-43c3-a8d1-e5400512255d")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Wheelbarrow")
			{
				CustomUnitMaker.Riders(new List<UnitBlueprint>
				{
					CustomUnitMaker.dico["Peasant"],
					CustomUnitMaker.dico["Peasant Apple Thrower"],
					CustomUnitMaker.dico["Peasant Apple Thrower"]
				}, unit);
				unit.forceCost = 700;
				// unitBases[3] is used only here.
				unit.UnitBase = unitBases[3];
				unit.walkBackwardsWhenInRange = false;
				unit.m_props = null;
				unit.health = 300f;
				unit.RightWeapon = null;
				unit.movementSpeedMuiltiplier = 3f;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("acf22d38-c3c6-4461-8cd4-92f80aec8bf1")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Horse")
			{
				CustomUnitMaker.Riders(new List<UnitBlueprint>
				{
					CustomUnitMaker.dico["Peasant Squire"]
				}, unit);
				unit.forceCost = 300;
				unit.UnitBase = unitBases[1];
				unit.walkBackwardsWhenInRange = false;
				unit.m_props = null;
				unit.RightWeapon = null;
				unit.health = 400f;
				unit.maxSizeRandom = 0.71f;
				unit.movementSpeedMuiltiplier = 3f;
				unit.minSizeRandom = 0.6f;
				unit.vocalRef = "Tribal Attack Vocals/Mammoth";
				unit.deathRef = "Tribal Death Vocals/Mammoth";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("bd8472cd-5c2f-43c3-a8d1-e5400512255d")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Catapult")
			{
				// The rider is the Peasant Catapult Rider blueprint, looked up in dico by name.
				CustomUnitMaker.Riders(new List<UnitBlueprint>
				{
					CustomUnitMaker.dico["Peasant Catapult Rider"]
				}, unit);
				unit.forceCost = 600;
				unit.UnitBase = unitBases[4];
				unit.walkBackwardsWhenInRange = false;
				unit.m_props = null;
				// weapons[18] is also the Chaos Peasant's prefab. EditUnitWeapon divides this
				// unit's weapon range by 10.
				unit.RightWeapon = weapons[18];
				unit.movementSpeedMuiltiplier = 3f;
				unit.vocalRef = "Medieval Attack Vocals/Catapult";
				unit.deathRef = "Medieval Death Vocals/Catapult";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("1a06b119-fdf8-4f75-9b8d-e384db2bca41")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Peasant Ballista")
			{
				// The rider is the Peasant Ballista Rider blueprint, looked up in dico by name.
				CustomUnitMaker.Riders(new List<UnitBlueprint>
				{
					CustomUnitMaker.dico["Peasant Ballista Rider"]
				}, unit);
				unit.forceCost = 300;
				unit.UnitBase = unitBases[5];
				unit.walkBackwardsWhenInRange = false;
				unit.m_props = null;
				unit.RightWeapon = weapons[25];
				unit.health = 100f;
				unit.movementSpeedMuiltiplier = 3f;
				unit.vocalRef = "Ancient Attack Vocals/Ballista";
				unit.deathRef = "Ancient Death Vocals/Ballista";
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("1a06b119-fdf8-4f75-9b8d-e384db2bca41")).Entity.Icon, unit.Entity.Name, 7);
			}
			if (unit.Entity.Name == "Pirate Captain")
			{
				unit.forceCost = 1000;
				unit.targetingPriorityMultiplier = database.GetUnitByGUID(new Guid("e255e083-7421-4353-9fbd-48435bf6e396")).targetingPriorityMultiplier;
				unit.vocalRef = "Misc Attack Vocals/Peasant";
				unit.deathRef = "Misc Death Vocals/Peasant";
				unit.maxSizeRandom = 1.7f;
				unit.minSizeRandom = 1.6f;
				unit.excludeFromWinCondition = false;
				unit.RightWeapon = weapons[19];
				// Multiplies the incoming health: an incoming 100 becomes 90000.
				unit.health *= 900f;
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[0]
				}.ToArray();
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[100],
					clothes[195],
					clothes[198],
					clothes[196],
					clothes[197],
					clothes[90]
				}, null, unit);
				CustomUnitMaker.AddUnitToFaction(unit, database.GetUnitByGUID(new Guid("d1d75ab7-409f-4c39-b391-732529e1ff33")).Entity.Icon, unit.Entity.Name, 6);
			}
			// This branch ends without AddUnitToFaction. Within this method the blueprint is used
			// as a crew member, three times over, by the Pirate Ship branch.
			if (unit.Entity.Name == "Pirate Ship Rider")
			{
				unit.RightWeapon = weapons[52];
				unit.holdinigWithTwoHands = true;
				unit.walkBackwardsWhenInRange = false;
				unit.health = 150f;
				unit.vocalRef = "Viking Attack Vocals/Headbutter";
				unit.deathRef = "Viking Death Vocals/Headbutter";
				unit.objectsToSpawnAsChildren = new List<GameObject>
				{
					combatMoves[4]
				}.ToArray();
				CustomUnitMaker.SetClothes(new List<GameObject>
				{
					clothes[196],
					clothes[195],
					clothes[198],
					clothes[197]
				}, null, unit);
			}
		}

		/// <summary>
		/// Disables the KillAfterSeconds component on the spawned Snake. The name and id test is
		/// identical to the Snake branch in NewUnitStats. GetComponent's result is used directly,
		/// so this relies on the spawned object carrying that component.
		/// </summary>
		public static void EventsAfterSpawn(GameObject unitObject, UnitBlueprint unit, string id)
		{
			if (unit.Entity.Name == "Snake" && id != "ed36ab6e-c396-4272-ae65-bf852ff75fce")
			{
				unitObject.GetComponent<KillAfterSeconds>().enabled = false;
			}
		}

		/// <summary>
		/// Retunes a weapon object for one unit name, using the same exact-name dispatch as
		/// NewUnitStats; the tested names are distinct, so at most one branch runs. Operations such
		/// as localScale *= and maxRange /= scale the weapon's current value, while plain
		/// assignments overwrite it. Every GetComponent&lt;Weapon&gt;() result is dereferenced
		/// directly, so the weapon object must carry a Weapon component.
		/// </summary>
		public static void EditUnitWeapon(string id, GameObject weapon, UnitBlueprint unit, LandfallUnitDatabase database)
		{
			if (unit.Entity.Name == "Pirate Slave Captor")
			{
				// Sets an absolute scale of 0.1 on each axis, whatever the prefab's own scale was.
				weapon.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
			}
			if (unit.Entity.Name == "Hay Basher")
			{
				weapon.transform.localScale = new Vector3(4f, 2f, 4f);
				// Range is doubled from its current value, for example 3 to 6. The cooldown is set
				// to a fixed 0.5.
				weapon.GetComponent<Weapon>().maxRange *= 2f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
			}
			if (unit.Entity.Name == "Blinker Master")
			{
				// Dividing the scale by 1.5 turns 1 into about 0.667 on each axis.
				weapon.transform.localScale /= 1.5f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.3f;
				weapon.GetComponent<Weapon>().maxRange *= 5f;
				weapon.AddComponent<BlinkDagger>();
				// attackEffects is rebuilt from the AttackEffect components currently on the
				// weapon, after the AddComponent call. The array therefore reflects the component
				// set at this point.
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Shouter")
			{
				// Multiplying by zero collapses the scale to (0,0,0) while the object stays in
				// place. Range is then cut by 2.5, for example 5 to 2.
				weapon.transform.localScale *= 0f;
				weapon.GetComponent<Weapon>().maxRange /= 2.5f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
			}
			if (unit.Entity.Name == "Peasant Blink Dagger")
			{
				// Range is assigned outright as 1.1, so the prefab's own range does not matter for
				// this unit.
				weapon.GetComponent<Weapon>().maxRange = 1.1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.3f;
				weapon.AddComponent<BlinkDagger>();
				weapon.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Samurai Grandmaster")
			{
				// A non-uniform scale of 1 by 1.9 by 3 stretches the weapon unevenly along its
				// local axes.
				weapon.transform.localScale = new Vector3(1f, 1.9f, 3f);
				weapon.GetComponent<Weapon>().maxRange *= 1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
				weapon.AddComponent<BlinkDagger>();
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant God")
			{
				// Scale is divided by 2.5, so a prefab at 1 ends up at 0.4 per axis.
				weapon.transform.localScale /= 2.5f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.3f;
				weapon.AddComponent<BlinkDagger>();
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant King Assistant")
			{
				weapon.transform.localScale /= 1.5f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
				weapon.GetComponent<Weapon>().maxRange *= 1f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant King")
			{
				// Scale is halved before the weapon is moved.
				weapon.transform.localScale /= 2f;
				weapon.GetComponent<Weapon>().maxRange /= 1f;
				weapon.AddComponent<BlinkDagger>();
				// Translate with the default Space.Self moves the weapon one unit along its own
				// backward axis, relative to its rotation.
				weapon.transform.Translate(Vector3.back);
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant Soldier")
			{
				// Scale grows by 20%, for example 1 to 1.2. The cooldown is fixed at 0.5.
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().maxRange /= 1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
			}
			if (unit.Entity.Name == "Peasant Apprentice")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().maxRange /= 1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
			}
			if (unit.Entity.Name == "Peasant Thief")
			{
				weapon.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
				// The absolute 0.3 is multiplied by 1.2, so the final scale is 0.36 per axis.
				weapon.transform.localScale *= 1.2f;
				// Range is divided by 1.5, for example 3 to 2.
				weapon.GetComponent<Weapon>().maxRange /= 1.5f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.3f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant Squire")
			{
				weapon.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
				// The absolute 0.9 is multiplied by 1.2, giving 1.08 per axis.
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().maxRange /= 1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.6f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant Spear")
			{
				weapon.transform.localScale = new Vector3(1f, 1f, 1f);
				// 1 times 1.2 gives a final scale of 1.2. Range is then cut by 2.5, for example 5
				// to 2.
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().maxRange /= 2.5f;
				weapon.GetComponent<Weapon>().internalCooldown = 1f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant Shield")
			{
				weapon.transform.localScale = new Vector3(1f, 1f, 1f);
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().maxRange /= 1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.8f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Fire Snake Trainer")
			{
				// Same scale, range and cooldown values as the Peasant Shield branch.
				weapon.transform.localScale = new Vector3(1f, 1f, 1f);
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().maxRange /= 1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.8f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant Apple Thrower")
			{
				weapon.transform.localScale *= 1.2f;
				// Range is quartered, for example 8 to 2.
				weapon.GetComponent<Weapon>().maxRange /= 4f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant Sickle")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
				weapon.GetComponent<Weapon>().maxRange /= 1f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Peasant Archer")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
				// Range is quartered, as for the apple and potion throwers. The cooldown is 0.6.
				weapon.GetComponent<Weapon>().maxRange /= 4f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.6f;
			}
			if (unit.Entity.Name == "Peasant Potion Thrower")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				weapon.GetComponent<Weapon>().maxRange /= 4f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
			}
			if (unit.Entity.Name == "Chaos Peasant")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.transform.localScale = new Vector3(2f, 2f, 2f);
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				// Range is divided by 8, for example 16 to 2. internalCooldown is set to 0.
				weapon.GetComponent<Weapon>().maxRange /= 8f;
				weapon.GetComponent<Weapon>().internalCooldown = 0f;
			}
			if (unit.Entity.Name == "Peasant Barracks")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				// This absolute assignment sets the final scale to 0.01 per axis.
				weapon.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
				weapon.GetComponent<Weapon>().internalCooldown = 0.5f;
			}
			if (unit.Entity.Name == "Pirate Pawn")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
			}
			if (unit.Entity.Name == "Star Platinum")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
				weapon.GetComponent<Weapon>().maxRange /= 1f;
			}
			if (unit.Entity.Name == "Blunderbuss")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
				// Dividing by 0.5 doubles the range, for example 10 to 20. The 2.4 cooldown is the
				// longest set in this method after the ballista pair.
				weapon.GetComponent<Weapon>().maxRange /= 0.5f;
				weapon.GetComponent<Weapon>().internalCooldown = 2.4f;
			}
			if (unit.Entity.Name == "Dark Peasant")
			{
				weapon.transform.localScale *= 1.2f;
				// Scale is set to zero on all axes. Range is divided by 300, so 300 becomes 1.
				weapon.transform.localScale = new Vector3(0f, 0f, 0f);
				weapon.GetComponent<Weapon>().maxRange /= 300f;
				weapon.GetComponent<Weapon>().internalCooldown = 0.4f;
			}
			if (unit.Entity.Name == "Peasant Ballista")
			{
				weapon.transform.localScale *= 1.2f;
				// Range is divided by 10, for example 40 to 4, with a 3 cooldown. The Ballista
				// Rider branch uses 7 and 3.
				weapon.GetComponent<Weapon>().maxRange /= 10f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				weapon.GetComponent<Weapon>().internalCooldown = 3f;
			}
			if (unit.Entity.Name == "Peasant Catapult")
			{
				weapon.transform.localScale *= 1.2f;
				// Range is divided by 10 with a 2 cooldown. The Catapult Rider branch uses 6 and
				// 2.
				weapon.GetComponent<Weapon>().maxRange /= 10f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				weapon.GetComponent<Weapon>().internalCooldown = 2f;
			}
			if (unit.Entity.Name == "Peasant Ballista Rider")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().maxRange /= 7f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				weapon.GetComponent<Weapon>().internalCooldown = 3f;
			}
			if (unit.Entity.Name == "Peasant Catapult Rider")
			{
				weapon.transform.localScale *= 1.2f;
				weapon.GetComponent<Weapon>().maxRange /= 6f;
				weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
				weapon.GetComponent<Weapon>().internalCooldown = 2f;
			}
		}

		/// <summary>
		/// Renames the factions at positions 6 and 7 of the database's Factions, so the database
		/// needs at least eight. It then makes 44 CreateNewUnit calls, each with a display name and
		/// one of three GUID strings. The names passed here are the keys every hook in this class
		/// compares against, so spelling must match exactly. The calls run in the order listed.
		/// </summary>
		public static void SetupCustomUnits()
		{
			LandfallUnitDatabase.GetDatabase().Factions[6].Entity.Name = "Pirates (FAN MADE)";
			LandfallUnitDatabase.GetDatabase().Factions[7].Entity.Name = "Peasant Rebellion";
			CustomUnitMaker.CreateNewUnit("Pirate Pawn", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Pirate Slapper", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Pirate Paddler", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Pirate Slave", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Pirate Swordsman", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Pirate Captain", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Pirate Drunk", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Pirate Slave Captor", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Pirate Ship", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Pirate Ship Rider", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Blink Dagger", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant King", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant King Assistant", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Samurai Grandmaster", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant God", "e255e083-7421-4353-9fbd-48435bf6e396");
			// The name is passed exactly as spelled here. The GUID string is the one the Snake and
			// Fire Snake hooks compare their id against.
			CustomUnitMaker.CreateNewUnit("Peasent Fire Snake", "ed36ab6e-c396-4272-ae65-bf852ff75fce");
			CustomUnitMaker.CreateNewUnit("Peasant Soldier", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Apprentice", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Giant", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Thief", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Squire", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Spear", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Shield", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Snake Trainer", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Apple Thrower", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Sickle", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Archer", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Potion Thrower", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Chaos Peasant", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Barracks", "e255e083-7421-4353-9fbd-48435bf6e396");
			// Snake is created with the GUID string that NewUnitStats and EventsAfterSpawn exclude
			// through their id test.
			CustomUnitMaker.CreateNewUnit("Snake", "ed36ab6e-c396-4272-ae65-bf852ff75fce");
			CustomUnitMaker.CreateNewUnit("Star Platinum", "418e995d-524a-440f-8a35-3112b85f3965");
			CustomUnitMaker.CreateNewUnit("Blunderbuss", "418e995d-524a-440f-8a35-3112b85f3965");
			CustomUnitMaker.CreateNewUnit("Peasant Ship", "418e995d-524a-440f-8a35-3112b85f3965");
			CustomUnitMaker.CreateNewUnit("Peasant War Mammoth", "418e995d-524a-440f-8a35-3112b85f3965");
			CustomUnitMaker.CreateNewUnit("Peasant Horse", "418e995d-524a-440f-8a35-3112b85f3965");
			CustomUnitMaker.CreateNewUnit("Peasant Wheelbarrow", "418e995d-524a-440f-8a35-3112b85f3965");
			CustomUnitMaker.CreateNewUnit("Dark Peasant", "418e995d-524a-440f-8a35-3112b85f3965");
			CustomUnitMaker.CreateNewUnit("Peasant Catapult", "418e995d-524a-440f-8a35-3112b85f3965");
			CustomUnitMaker.CreateNewUnit("Peasant Ballista", "418e995d-524a-440f-8a35-3112b85f3965");
			CustomUnitMaker.CreateNewUnit("Peasant Catapult Rider", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Peasant Ballista Rider", "e255e083-7421-4353-9fbd-48435bf6e396");
			CustomUnitMaker.CreateNewUnit("Old Dragon", "418e995d-524a-440f-8a35-3112b85f3965");
		}

		/// <summary>
		/// Chooses the unit type a parent produces. The parent is resolved from parentId with new
		/// Guid, which throws on a null or malformed string, and the name is tested against
		/// Summoner and then Peasant Barracks. Any other parent returns the incoming unit
		/// unchanged.
		/// </summary>
		public static UnitBlueprint EditProjectileUnitType(UnitBlueprint unit, string id, string parentId, UnitBlueprint parentUnit, LandfallUnitDatabase database)
		{
			if (database.GetUnitByGUID(new Guid(parentId)).Entity.Name == "Summoner")
			{
				// The int overload of UnityEngine.Random.Range excludes its maximum, so the index
				// runs from 0 to Count - 1; with 60 units, for example, it falls in 0 to 59.
				int unitIndex = UnityEngine.Random.Range(0, database.Units.Count);
				// Draws again while the index lands on 46 or 52, so those two database positions
				// are never returned. Each retry is an independent draw.
				while (unitIndex == 46 || unitIndex == 52)
				{
					unitIndex = UnityEngine.Random.Range(0, database.Units.Count);
				}
				return database.Units[unitIndex];
			}
			if (database.GetUnitByGUID(new Guid(parentId)).Entity.Name == "Peasant Barracks")
			{
				// Returns the blueprint whose GUID the Peasant branch of NewUnitStats stored, so
				// that branch must have run earlier.
				return database.GetUnitByGUID(UnitMakerHelper.peasantGuid);
			}
			return unit;
		}

		/// <summary>
		/// For a unit named Fire Snake whose id differs from the Snake GUID string, moves the
		/// combat move object to the current world position of the unit's head. The chain through
		/// Unit, data and head is not null-checked, so the unit object must have all three.
		/// </summary>
		public static void EditUnitCombatMove(string id, GameObject move, UnitBlueprint unit, GameObject unitObject, LandfallUnitDatabase database)
		{
			if (unit.Entity.Name == "Fire Snake" && id != "ed36ab6e-c396-4272-ae65-bf852ff75fce")
			{
				move.transform.position = unitObject.GetComponent<Unit>().data.head.transform.position;
			}
		}

		/// <summary>
		/// Static and process-wide. It keeps its default value until the Peasant branch of
		/// NewUnitStats assigns it, and each later pass through that branch overwrites it.
		/// </summary>
		private static Guid peasantGuid;
	}
}
