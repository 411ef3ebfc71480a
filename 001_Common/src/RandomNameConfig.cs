/*
 * Reads adjective and noun word lists from JSON and joins one random pick from each into a name.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomNameConfig
{
    private List<string> adjectiveList = new List<string>();
    private List<string> nounList = new List<string>();

    public RandomNameConfig (string json)
    {
        SimpleJSON.JSONNode node = SimpleJSON.JSON.Parse(json);
        SimpleJSON.JSONNode adjectiveNode = node["adjective"];
        SimpleJSON.JSONNode nounNode = node["noun"];
        for (int i = 0; i < adjectiveNode.Count; i++)
        {
            adjectiveList.Add ((string)adjectiveNode[i]);
        }
        for (int i = 0; i < nounNode.Count; i++)
        {
            nounList.Add ((string)nounNode[i]);
        }
    }

    public string GetRandomName ()
    {
        // Unity's integer Random.Range excludes the upper bound, so every index it returns is
        // valid. Both lists must be non-empty, or the indexer throws.
        int adjectiveNum = Random.Range (0, adjectiveList.Count);
        int nounNum = Random.Range (0, nounList.Count);
        return adjectiveList [adjectiveNum] + nounList [nounNum];
    }

}
