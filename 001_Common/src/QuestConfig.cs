/*
 * Builds a map from quest id to Quest out of a JSON array; later entries replace earlier ones with
 * the same id.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleJSON;

public class QuestConfig {
    public Dictionary<int, Quest> questMap = new Dictionary<int, Quest>();

    public QuestConfig(string json) {
        try {
            var node = JSON.Parse(json);
            var questNode = node.AsArray;
            foreach(var item in questNode) {
                var quest = new Quest();
                quest.LoadFromJson(item);
                questMap[quest.id] = quest;
            }
        } catch(System.Exception exp) {
            Debug.LogError("load quest config error: " + exp);
        }
    }

    public Quest GetQuestById(int questId) {
        if(questMap.ContainsKey(questId)) {
            return questMap[questId];
        }
        return null;
    }
}
