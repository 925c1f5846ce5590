/*
 * Reads the bundled sampleJson resource: AddMissionToGalaxy parses it with SimpleJSON, edits one
 * node and passes the tree to SaveChangesToJson, while GetObjectiveDetails walks it with MiniJSON
 * into a flat string map. Each call reloads the resource.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using SimpleJSON;
using MiniJSON;

public class JsonHelperUtility
{
    public static TextAsset _textAsset;

    public static void AddMissionToGalaxy()
    {
        TextAsset textAsset = Resources.Load("sampleJson", typeof(TextAsset)) as TextAsset;
        JSONNode sampleJson = JSON.Parse(textAsset.text);

        sampleJson["progression"]["galaxy_one"][-1]["missions"] = "Test";

        SaveChangesToJson(sampleJson);
    }

    public static Dictionary<string, string> GetObjectiveDetails(int galaxy, int mission, int objective)
    {
        string galaxyKey = "galaxy_" + galaxy;
        string missionKey = "missions_" + mission;
        string objectiveKey = "objectives_" + objective;

        TextAsset textAsset = Resources.Load("sampleJson", typeof(TextAsset)) as TextAsset;
        // The walk goes data[0], galaxy_N, list entry mission, missions_M, list entry objective,
        // objectives_O, then element 0; for (1, 0, 2) that is galaxy_1, missions_0 and
        // objectives_2 with list indices 0 and 2. A missing key or short list throws.
        Dictionary<string, object> root = Json.Deserialize(textAsset.text) as Dictionary<string, object>;
        List<object> data = root["data"] as List<object>;
        Dictionary<string, object> galaxies = data[0] as Dictionary<string, object>;
        List<object> missions = galaxies[galaxyKey] as List<object>;
        Dictionary<string, object> missionEntry = missions[mission] as Dictionary<string, object>;
        List<object> objectives = missionEntry[missionKey] as List<object>;
        Dictionary<string, object> objectiveEntry = objectives[objective] as Dictionary<string, object>;
        List<object> objectiveList = objectiveEntry[objectiveKey] as List<object>;
        Dictionary<string, object> values = objectiveList[0] as Dictionary<string, object>;


        Dictionary<string, string> details = new Dictionary<string, string>();
        foreach (KeyValuePair<string, object> item in values)
        {
            // A JSON null value would throw on ToString.
            details.Add(item.Key, item.Value.ToString());
        }

        return details;
    }

    public static void SaveChangesToJson(JSONNode node)
    {
        // Replaces the whole file, with the path resolved from the working directory.
        File.WriteAllText(Environment.CurrentDirectory + "/Assets/Resources/sampleJson.json", node.ToString());
    }
}
