// Stand-in for the game Totally Accurate Battle Simulator (namespace Landfall.TABS): plain C# with only the members
// that this mod uses, a unit database of placeholder content, and the spawn and attacks that call the mod's hooks.
// Nothing here is the game's code.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Landfall.TABS
{
	public class DatabaseEntity
	{
		public string Name;

		public Guid GUID;

		public Sprite Icon;
	}

	public class UnitBlueprint : UnityEngine.Object
	{
		public DatabaseEntity Entity;

		public GameObject RightWeapon;

		public GameObject LeftWeapon;

		public bool holdinigWithTwoHands;

		public bool walkBackwardsWhenInRange;

		public GameObject[] objectsToSpawnAsChildren = new GameObject[0];

		public int forceCost;

		public float health;

		public float maxSizeRandom;

		public float minSizeRandom;

		public string vocalRef;

		public string deathRef;

		public float balanceMultiplier;

		public float balanceForceMultiplier;

		public float movementSpeedMuiltiplier;

		public GameObject[] m_props;

		public GameObject UnitBase;

		public float targetingPriorityMultiplier;

		public bool excludeFromWinCondition;

		public UnitBlueprint[] riders = new UnitBlueprint[0];

		public GameObject Spawn(Vector3 position)
		{
			LandfallUnitDatabase database = LandfallUnitDatabase.GetDatabase();
			string id = this.Entity.GUID.ToString();
			GameObject unitObject = UnityEngine.Object.Instantiate(this.UnitBase);
			unitObject.name = this.Entity.Name;
			unitObject.transform.position = position;
			Unit unit = unitObject.AddComponent<Unit>();
			unit.unitBlueprint = this;
			unit.data = new UnitData();
			unit.data.head = new GameObject("Head").transform;
			unit.data.head.position = new Vector3(position.x, position.y + 1f, position.z);
			foreach (GameObject prefab in new GameObject[] { this.RightWeapon, this.LeftWeapon })
			{
				if (prefab != null)
				{
					GameObject weapon = UnitBlueprint.SpawnChild(prefab, unitObject);
					weapon.GetComponent<Weapon>().attackEffects = weapon.GetComponents<AttackEffect>();
					UnitMakerHelper.EditUnitWeapon(id, weapon, this, database);
				}
			}
			foreach (GameObject prefab in this.objectsToSpawnAsChildren)
			{
				UnitMakerHelper.EditUnitCombatMove(id, UnitBlueprint.SpawnChild(prefab, unitObject), this, unitObject, database);
			}
			foreach (UnitBlueprint rider in this.riders)
			{
				rider.Spawn(position).transform.parent = unitObject.transform;
			}
			UnitMakerHelper.EventsAfterSpawn(unitObject, this, id);
			return unitObject;
		}

		private static GameObject SpawnChild(GameObject prefab, GameObject unitObject)
		{
			GameObject child = UnityEngine.Object.Instantiate(prefab);
			child.transform.position = unitObject.transform.position;
			child.transform.parent = unitObject.transform;
			return child;
		}
	}

	public class Faction
	{
		public DatabaseEntity Entity;

		public List<UnitBlueprint> Units = new List<UnitBlueprint>();
	}

	public class LandfallUnitDatabase
	{
		public List<Faction> Factions = new List<Faction>();

		public List<UnitBlueprint> Units = new List<UnitBlueprint>();

		public List<GameObject> Weapons = new List<GameObject>();

		public List<GameObject> CombatMoves = new List<GameObject>();

		public List<GameObject> UnitBases = new List<GameObject>();

		public List<GameObject> Clothes = new List<GameObject>();

		private static LandfallUnitDatabase database;

		private static readonly string[] unitGuids = new string[]
		{
			"e255e083-7421-4353-9fbd-48435bf6e396",
			"ed36ab6e-c396-4272-ae65-bf852ff75fce",
			"418e995d-524a-440f-8a35-3112b85f3965",
			"8d0c7f5c-78a0-4cc0-ac5c-ab7f6ff74978",
			"eaedc2bf-462a-4383-b74d-4224addd8660",
			"84cc2daa-9b57-4108-84fd-2f5465bb251c",
			"d5283af5-4292-480c-b6d1-d6b3e6689a24",
			"a7765c3d-b154-4fee-9ce9-8fdb80a5700e",
			"c0c16c86-6f99-440e-9279-7a4aa6c3cbd4",
			"65225bcb-db8c-42d7-ab71-c7f8199e1e09",
			"8f4d6831-f796-4bbe-b681-3bed18cfddc5",
			"02e63eb6-a1eb-4c34-80f7-e0c33a2bd974",
			"f1336a63-fe02-410e-93d5-582788be64f4",
			"1a06b119-fdf8-4f75-9b8d-e384db2bca41",
			"10e7d506-2f85-42da-9f45-c0935229dcf1",
			"611c3096-69e7-47f0-92af-6c0c08e64cb2",
			"6311a5fa-8a01-42b6-828b-e9dc62e4f7c6",
			"d82622ba-592b-4662-b96c-3c80c4983c01",
			"8f70b9ae-dc45-47c5-954e-22a415c747df",
			"fab949d9-af69-4bb0-be55-8452318c4fc4",
			"3b783180-e117-45ff-933e-5a3094cc5113",
			"bcd1c815-9329-4f4e-876d-5a16c523b207",
			"bd8472cd-5c2f-43c3-a8d1-e5400512255d",
			"acf22d38-c3c6-4461-8cd4-92f80aec8bf1",
			"d1d75ab7-409f-4c39-b391-732529e1ff33"
		};

		private LandfallUnitDatabase()
		{
			for (int i = 0; i < 9; i++)
			{
				this.Factions.Add(new Faction { Entity = new DatabaseEntity { Name = "Faction " + i, GUID = Guid.NewGuid() } });
			}
			for (int i = 0; i < 53; i++)
			{
				GameObject weapon = new GameObject("Weapon " + i);
				weapon.AddComponent<Weapon>().maxRange = 3f + i;
				weapon.GetComponent<Weapon>().internalCooldown = 1f;
				this.Weapons.Add(weapon);
			}
			LandfallUnitDatabase.AddNamed(this.CombatMoves, "Combat Move ", 28);
			LandfallUnitDatabase.AddNamed(this.UnitBases, "Unit Base ", 8);
			LandfallUnitDatabase.AddNamed(this.Clothes, "Clothes ", 208);
			for (int i = 0; i < LandfallUnitDatabase.unitGuids.Length; i++)
			{
				this.AddUnit("Unit " + i, new Guid(LandfallUnitDatabase.unitGuids[i]), this.Weapons[i]);
			}
			UnitBlueprint snake = this.GetUnitByGUID(new Guid("ed36ab6e-c396-4272-ae65-bf852ff75fce"));
			snake.Entity.Name = "Snake";
			snake.UnitBase = new GameObject("Snake");
			snake.UnitBase.AddComponent<KillAfterSeconds>();
			snake.objectsToSpawnAsChildren = new GameObject[] { this.CombatMoves[3] };
			this.Weapons[11].AddComponent<SpawnUnitEffect>().unitToSpawn = this.GetUnitByGUID(new Guid("e255e083-7421-4353-9fbd-48435bf6e396"));
			this.AddUnit("Summoner", Guid.NewGuid(), this.Weapons[11]);
		}

		public static LandfallUnitDatabase GetDatabase()
		{
			if (LandfallUnitDatabase.database == null)
			{
				LandfallUnitDatabase.database = new LandfallUnitDatabase();
			}
			return LandfallUnitDatabase.database;
		}

		public UnitBlueprint GetUnitByGUID(Guid guid)
		{
			return this.Units.Find((UnitBlueprint unit) => unit.Entity.GUID == guid);
		}

		private static void AddNamed(List<GameObject> list, string name, int count)
		{
			for (int i = 0; i < count; i++)
			{
				list.Add(new GameObject(name + i));
			}
		}

		private void AddUnit(string name, Guid guid, GameObject weapon)
		{
			UnitBlueprint unit = new UnitBlueprint();
			unit.Entity = new DatabaseEntity { Name = name, GUID = guid, Icon = new Sprite() };
			unit.health = 100f;
			unit.UnitBase = this.UnitBases[0];
			unit.RightWeapon = weapon;
			unit.vocalRef = name + " Attack Vocals";
			unit.deathRef = name + " Death Vocals";
			this.Units.Add(unit);
		}
	}

	public class Unit : MonoBehaviour
	{
		public UnitBlueprint unitBlueprint;

		public UnitData data;
	}

	public class UnitData
	{
		public Transform head;
	}

	public class Weapon : MonoBehaviour
	{
		public float maxRange;

		public float internalCooldown;

		public AttackEffect[] attackEffects;

		public void Attack(GameObject target)
		{
			foreach (AttackEffect effect in this.attackEffects)
			{
				effect.DoEffect(target);
			}
		}
	}

	public class AttackEffect : MonoBehaviour
	{
		public virtual void DoEffect(GameObject target)
		{
		}
	}

	public class SpawnUnitEffect : AttackEffect
	{
		public UnitBlueprint unitToSpawn;

		public GameObject spawnedUnit;

		public override void DoEffect(GameObject target)
		{
			UnitBlueprint wielder = base.transform.parent.gameObject.GetComponent<Unit>().unitBlueprint;
			UnitBlueprint unit = UnitMakerHelper.EditProjectileUnitType(this.unitToSpawn, this.unitToSpawn.Entity.GUID.ToString(), wielder.Entity.GUID.ToString(), wielder, LandfallUnitDatabase.GetDatabase());
			this.spawnedUnit = unit.Spawn(target.transform.position);
		}
	}

	public class KillAfterSeconds : MonoBehaviour
	{
	}
}
