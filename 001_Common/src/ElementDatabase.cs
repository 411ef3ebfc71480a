/*
 * Builds the list of character elements from a JSON array of dress entries and indexes them by id
 * for lookup.
 */
using SimpleJSON;
using System.Collections.Generic;
using UnityEngine;

public class ElementDatabase {
	public List<CharacterElement> elements = new List<CharacterElement>();
    private Dictionary<int, CharacterElement> elementById = new Dictionary<int, CharacterElement>();

	public ElementDatabase() {
	}

	public void Load(string dressJson) {
		JSONNode node = JSON.Parse(dressJson);
		for(int i = 0; i < node.Count; i++) {
			CharacterElement ele = new CharacterElement();

			var item = node[i];
			ele.bundleName = item["bundle"].Value;
			ele.materialName = item["materialName"].Value;
			ele.sitEffectName = item["sitEffectName"].Value;

			ele.id = item["id"].AsInt;
			// Integers are cast straight to the enums, so a number outside the declared values is
			// kept as is rather than rejected.
			ele.gender = (CharacterElement.CharacterGender)item["gender"].AsInt;
			ele.category = (CharacterElement.ElementCategory)item["category"].AsInt;
			ele.addDepth = item["addDepth"].AsInt;

			var imagePos = item["imagePos"].AsArray;
			if(imagePos != null) {
				ele.imagePos = new Vector2(imagePos[0].AsFloat, imagePos[1].AsFloat);
			}

			var hides = item["hideCategorys"].AsArray;
			foreach(var hide in hides) {
				ele.hideCategorys.Add((CharacterElement.ElementCategory)hide.AsInt);
			}

			elements.Add(ele);
		}

		// The index is built after all parsing. With duplicate ids the later entry wins in the
		// index, while both stay in elements.
		foreach(var item in elements) {
			elementById[item.id] = item;
		}
	}

	private CharacterElement Exists(string name) {
		foreach(var item in elements) {
			// Compares against name, which is the bundleName, and returns the first match.
			if(item.name == name) {
				return item;
			}
		}
		return null;
	}

	public CharacterElement GetCharacterElementById(int id) {
		CharacterElement ele = null;
		// An unknown id leaves ele null, so null is returned.
		if(elementById.TryGetValue(id, out ele)) {
			return ele;
		}
		return ele;
	}
}
