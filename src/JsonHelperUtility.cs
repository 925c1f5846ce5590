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

        // Index -1 in SimpleJSON appends a new element, so each call adds another placeholder
        // rather than replacing one.
        sampleJson["progression"]["galaxy_one"][-1]["missions"] = "Test";

        SaveChangesToJson(sampleJson);
    }

    public static Dictionary<string, string> GetObjectiveDetails(int galaxy, int mission, int objective)
    {
        string galaxyNumber = "galaxy_" + galaxy;
        string missionNumber = "missions_" + mission;
        string objectiveNumber = "objectives_" + objective;

        TextAsset textAsset = Resources.Load("sampleJson", typeof(TextAsset)) as TextAsset;
        Dictionary<string, object> deserPrimary = Json.Deserialize(textAsset.text) as Dictionary<string, object>;
        List<object> json2 = deserPrimary["data"] as List<object>;
        Dictionary<string, object> json3 = json2[0] as Dictionary<string, object>;
        List<object> json4 = json3[galaxyNumber] as List<object>;
        // Each nesting level is indexed by the same number that names the key inside it, so
        // mission 2 reads element 2 whose key is "missions_2"; the key and position must match.
        Dictionary<string, object> json5 = json4[mission] as Dictionary<string, object>;
        List<object> json6 = json5[missionNumber] as List<object>;
        Dictionary<string, object> json7 = json6[objective] as Dictionary<string, object>;
        List<object> json8 = json7[objectiveNumber] as List<object>;
        // Only the first entry of the objective list is read; any later entries are ignored.
        Dictionary<string, object> json9 = json8[0] as Dictionary<string, object>;


        Dictionary<string, string> stateVals = new Dictionary<string, string>();
        foreach (KeyValuePair<string, object> items in json9)
        {
            // Every value is flattened with ToString, so numbers and booleans come back as text.
            stateVals.Add(items.Key, items.Value.ToString());
        }

        return stateVals;
    }

    public static void SaveChangesToJson(JSONNode node)
    {
        // The path is built from the working directory, so this only reaches the bundled file when
        // run from the project root in the editor.
        File.WriteAllText(Environment.CurrentDirectory + "/Assets/Resources/sampleJson.json", node.ToString());
    }
}
