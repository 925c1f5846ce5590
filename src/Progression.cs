/*
 * Holds game-wide progress as public static fields: the coin, pearl and current universe, mission
 * and objective counters start at 0, while the totals are set to 45 objectives, 15 missions and 5
 * galaxies. The methods take no arguments and have empty bodies, so calling any of them leaves
 * every field unchanged; values change only by writing the fields.
 */
using UnityEngine;

public static class Progression
{
	public static int TOTAL_COINS = 0;

	public static int TOTAL_PEARLS = 0;

	public static int CURRENT_OBJECTIVE = 0;

	public static int CURRENT_MISSION = 0;

	public static int CURRENT_UNIVERSE = 0;

    public static int TOTAL_OBJECTIVES = 45;

    public static int TOTAL_MISSIONS = 15;

    public static int TOTAL_GALAXIES = 5;

	public static void SET_CURRENT_MISSION()
	{
	}

	public static void SET_CURRENT_GALAXY()
	{
	}

	public static void SET_CURRENT_OBJECTIVE()
	{
	}

	public static void GET_CURRENT_MISSION()
	{
	}

	public static void GET_CURRENT_GALAXY()
	{
	}

	public static void GET_CURRENT_OBJECTIVE()
	{
	}

	public static void SET_TOTAL_COINS()
	{
	}

	public static void SET_TOTAL_PEARLS()
	{
	}

	public static void GET_TOTAL_COINS()
	{
	}

	public static void GET_TOTAL_PEARLS()
	{
	}

	public static void COINS_TO_ADD()
	{
	}

	public static void COINS_TO_DEDUCT()
	{
	}

	public static void PEARLS_TO_ADD()
	{
	}

	public static void PEARLS_TO_DEDUCT()
	{
	}
}
