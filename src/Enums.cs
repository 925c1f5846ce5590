/// <summary>
/// Declares the prefab categories and the fifteen enemy kinds used for spawning.
/// </summary>
public class Enums {
}

public enum PREFAB_TYPE {
	GAMEPLAY,
	COMMUNICATION
}

public enum ENEMY_TYPE {
	ENEMY1, ENEMY2, ENEMY3, ENEMY4, ENEMY5,
	ENEMY6, ENEMY7, ENEMY8, ENEMY9, ENEMY10,
	ENEMY11, ENEMY12, ENEMY13, ENEMY14, ENEMY15
}

namespace GameEnums {
}
