// Stand-in for the gameplay prefab files under Resources: the enemy ships, the armor pickup, the
// laser shots, the homing missile, the explosion and the laser impact.
using UnityEngine;

public static class GameplayPrefabs {
	public static void Register () {
		for (int i = 0; i < 15; i++) {
			string name = "Enemy" + i;
			Host.RegisterPrefab(Constants.PATH_PREFAB_GAMEPLAY + name, () => Enemy(name));
		}
		for (int i = 0; i < 4; i++) {
			string name = "LaserShot" + i;
			Host.RegisterPrefab(Constants.PATH_PREFAB_LASERSHOTS + name, () => LaserShot(name));
		}
		Host.RegisterPrefab(Constants.PATH_PREFAB_LASERSHOTS + "EnemyLaserShot", () => LaserShot("EnemyLaserShot"));
		Host.RegisterPrefab(Constants.PATH_PREFAB_GAMEPLAY + "Armor", Armor);
		Host.RegisterPrefab(Constants.PATH_PREFAB_GAMEPLAY + "HomingMissile", Missile);
		Host.RegisterPrefab(Constants.PATH_PREFAB_GAMEPLAY + "Explosion", () => new GameObject("Explosion"));
		Host.RegisterPrefab(Constants.PATH_PREFAB_GAMEPLAY + "LaserImpact", Impact);
	}

	static Transform Load (string path) { return ((GameObject)Resources.Load(path)).transform; }

	/// <summary>
	/// An enemy ship: its guns, laser and explosion, radar blip, visibility, body and collider.
	/// </summary>
	static GameObject Enemy (string name) {
		GameObject enemy = new GameObject(name);
		enemy.tag = "Enemy";
		EnemiesScript script = enemy.AddComponent<EnemiesScript>();
		script.weaponMountPoints = new Vector3[] { new Vector3(-4, 0, 6), new Vector3(4, 0, 6) };
		script.laserShotPrefab = Load(Constants.PATH_PREFAB_LASERSHOTS + "EnemyLaserShot");
		script.explosionEffect = Load(Constants.PATH_PREFAB_GAMEPLAY + "Explosion");
		enemy.AddComponent<FX_3DRadar_RID>();
		enemy.AddComponent<EnemyRenedererVisibiltyScript>();
		enemy.AddComponent<Rigidbody>().useGravity = false;
		enemy.AddComponent<BoxCollider>().size = new Vector3(30, 16, 30);
		enemy.AddComponent<MeshRenderer>();
		enemy.AddComponent<AudioSource>();
		return enemy;
	}

	static GameObject LaserShot (string name) {
		GameObject shot = new GameObject(name);
		shot.AddComponent<SU_LaserShot>();
		return shot;
	}

	static GameObject Armor () {
		GameObject armor = new GameObject("Armor");
		armor.AddComponent<Collectables>();
		SphereCollider trigger = armor.AddComponent<SphereCollider>();
		trigger.radius = 20;
		trigger.isTrigger = true;
		return armor;
	}

	static GameObject Missile () {
		GameObject missile = new GameObject("HomingMissile");
		HomingMissile homing = missile.AddComponent<HomingMissile>();
		homing.impactEffect = Load(Constants.PATH_PREFAB_GAMEPLAY + "LaserImpact");
		homing.explosionEffect = Load(Constants.PATH_PREFAB_GAMEPLAY + "Explosion");
		missile.AddComponent<Rigidbody>().useGravity = false;
		missile.AddComponent<BoxCollider>().size = new Vector3(1, 1, 4);
		return missile;
	}

	static GameObject Impact () {
		GameObject impact = new GameObject("LaserImpact");
		impact.AddComponent<SU_LaserImpact>();
		impact.AddComponent<ParticleEmitter>().particleCount = 50;
		GameObject light = new GameObject("light");
		light.transform.parent = impact.transform;
		light.AddComponent<Light>();
		return impact;
	}
}
