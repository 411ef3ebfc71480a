/*
 * Keeps one chosen element per category for a character and rebuilds child RawImage objects from
 * that choice once every chosen element reports that it is ready. ChangeElement, RemoveElement and
 * the DressHelper methods only record the new element and set needGenerate. Update then waits for
 * IsBundleReady, runs DressupCharacter and calls dressedUp. DressupCharacter compares
 * currentConfig with lastConfig, creates or reuses one child object per category, hides categories
 * that an active element lists, and moves reference counts from old elements to new ones. The
 * elements in lastConfig are the ones this component holds a reference on, until OnDestroy or
 * CleanRes releases them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PriteNor;
using protocol.v2;

public class CustomizableCharacter : MonoBehaviour
{
	/// <summary>
	/// Links the child object built for a category to the element it currently shows;
	/// DressupElement reads characterElement.categoryDepth when it orders the siblings.
	/// </summary>
	public class GameobjectByCategoryData {

		public GameObject item;

		public CharacterElement characterElement;
	}

	/// <summary>
	/// Each ChangeElement call sets this, and Update clears it only after a rebuild has run, so
	/// several changes in one frame lead to a single rebuild.
	/// </summary>
	private bool needGenerate = false;
    
	/// <summary>
	/// The wanted element for each category; a null value means the category should be shown empty.
	/// </summary>
	private Dictionary<CharacterElement.ElementCategory, CharacterElement> currentConfig = new Dictionary<CharacterElement.ElementCategory, CharacterElement>(10);

	/// <summary>
	/// The element last applied to each category; DressupCharacter compares it with currentConfig
	/// to decide what to show and which references to move.
	/// </summary>
	private Dictionary<CharacterElement.ElementCategory, CharacterElement> lastConfig = new Dictionary<CharacterElement.ElementCategory, CharacterElement>(10);

    /// <summary>
    /// Entries are kept after an element is removed, so the child object is hidden and later reused
    /// rather than destroyed.
    /// </summary>
    private Dictionary<CharacterElement.ElementCategory, GameobjectByCategoryData> gameobjectByCategory = new Dictionary<CharacterElement.ElementCategory, GameobjectByCategoryData>(10);

    private List<GameObject> rendererListCache = new List<GameObject>(6);

    private int elementDirtyMask = 0;

    /// <summary>
    /// Called from Update each time a pending rebuild has finished.
    /// </summary>
    public Action dressedUp {
        get;
        set;
    }

    /// <summary>
    /// 性别： 0 女 ， 1 男
    /// </summary>
    public int gender = 0;

    private void Awake () {
    }

	private void Update () {

		// A rebuild stays pending while any non-null element is not ready; needGenerate stays
		// true, so the check runs again every frame until every element is ready.
		if (!this.needGenerate) {
			return;
		}

		if (!this.IsBundleReady()) {
			return;
		}


		if (this.needGenerate) {
			this.DressupCharacter();
			if (this.dressedUp != null) {
				this.dressedUp();
			}
		}
		this.needGenerate = false;
	}

	/// <summary>
	/// Null entries, which mark removed categories, count as ready, and an empty config returns
	/// true.
	/// </summary>
	private bool IsBundleReady () {
		foreach(var kv in currentConfig) {
			if (kv.Value != null && !kv.Value.isReadyToUse()) {
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Works in three passes over currentConfig, and their order matters: show or replace each
	/// category, then hide what active elements ask to hide, then move reference counts and record
	/// the result in lastConfig.
	/// </summary>
	private void DressupCharacter () {
        foreach (var kv in currentConfig) {
            CharacterElement last;
            // A category with no entry in lastConfig leaves last null, so it is handled as newly
            // added.
            lastConfig.TryGetValue(kv.Key, out last);
            this.DressupElement(last, kv.Value);
        }

        //根据 hideCategorys 去掉要隐藏的配件
        foreach (var kv in currentConfig) {
            if (kv.Value != null) { 
                foreach (var cc in kv.Value.hideCategorys) {
                    if (cc == kv.Key) {
                        continue;
                    }
                    CharacterElement current;
                    GameobjectByCategoryData _char;
                    if (currentConfig.TryGetValue(cc, out current) && gameobjectByCategory.TryGetValue(cc, out _char) && _char.item) {
                        // A listed category is hidden only when it currently holds an element;
                        // empty categories are left as they are.
                        if (current != null) {
                            _char.item.SetActive(false);
                        }
                    }
                }
            }
        }

        foreach (var kv in currentConfig) {
            CharacterElement last;
            lastConfig.TryGetValue(kv.Key, out last);
            // References move only when the element for this key changed: the new element gets
            // AddRef and the old one gets Release. lastConfig is written for every key, null
            // values included.
            if (last != kv.Value) {
                if (kv.Value != null) {
                    kv.Value.AddRef();
                }
                if (last != null) {
                    last.Release();
                }
            }
            lastConfig[kv.Key] = kv.Value;
        }
	}

    /// <summary>
    /// An unchanged element only turns its object back on, which undoes any hiding from an earlier
    /// rebuild. A changed element hides the old object, then reuses or creates the object for its
    /// category, sets its sibling order and fills it through GenerateElement.
    /// </summary>
    void DressupElement(CharacterElement prev, CharacterElement current) {
        if (prev == current) {
            if (prev != null) {
                GameobjectByCategoryData _char;
                gameobjectByCategory.TryGetValue(prev.category, out _char);
                if (_char != null) {
                    _char.item.SetActive(true);
                }
            }
            return;
        }

        // Both elements belong to the same category key, so whichever one is non-null gives the
        // category.
        CharacterElement.ElementCategory category = (prev ?? current).category;
        GameobjectByCategoryData _char1;
        gameobjectByCategory.TryGetValue(category, out _char1);

        if (prev != null && _char1 != null) {
            _char1.item.SetActive(false);
        }

        if (current != null) {
            if (_char1 == null) {
                _char1 = new GameobjectByCategoryData();
                _char1.characterElement = current;

                // The first time a category is used, an empty child named after the category is
                // created and parented with its local transform kept.
                _char1.item = new GameObject(current.category.ToString());
                _char1.item.transform.SetParent(this.transform, false);
            }
            else {
                _char1.characterElement = current;
            }

            // Moving the object to the end first means the sibling indexes read below belong to
            // the other objects, not to this object's old position.
            _char1.item.transform.SetAsLastSibling();
            
            // The index starts at 15 and drops to the lowest sibling index among objects whose
            // element has a greater categoryDepth. Example: objects of depth 3 at index 2 and
            // depth 5 at index 4, and a new element of depth 1, gives index 2, so deeper elements
            // draw after it.
            int index = 15;
            foreach (var kv in gameobjectByCategory) {
                if (current.categoryDepth < kv.Value.characterElement.categoryDepth) {
                    int siblingIndex = kv.Value.item.transform.GetSiblingIndex();
                    if (index > siblingIndex) {
                        index = siblingIndex;
                    }
                }
            }

            _char1.item.transform.SetSiblingIndex(index);

            _char1.item.SetActive(true);
            this.GenerateElement(_char1.item, current.materialName, current.objects);
        }

        // Writes the entry back, which also stores a newly created object for later reuse.
        gameobjectByCategory[category] = _char1;
    }

	private Transform GetJointByPath(string hierarchyPath)
	{
		// Looks up the path under a child named Dummy.
		return this.transform.Find ("Dummy").Find(hierarchyPath) as Transform;
	}

	/// <summary>
	/// The first bundle entry becomes the static texture. With more than one entry, every entry,
	/// the first included, becomes a frame of an animation ordered by the number after each texture
	/// name's last underscore.
	/// </summary>
	private void GenerateElement(GameObject origin, string materialName, object[] bundle) {

        if (!origin) {
            return;
        }

        if (bundle == null || bundle.Length <= 0) {
            return;
        }

        RawImage image = origin.GetComponent<RawImage>();
        if (!image) {
            image = origin.AddComponent<RawImage>();
        }
        image.texture = bundle[0] as Texture;
        if (image.texture != null) {
            image.texture.wrapMode = TextureWrapMode.Clamp;
        }
        
        // A new material is built from Shader.Find only when the image has a material whose name
        // differs from materialName; an empty materialName clears the material.
        if (image.material) {
            if (!string.IsNullOrEmpty(materialName)) {
                if (!image.material.name.Equals(materialName)) {
                    Material mat = new Material(Shader.Find(materialName));
                    image.material = mat;
                }
            }
            else {
                image.material = null;
            }
        }

        // The previous animation is paused and its frames cleared, so frames from an earlier
        // element are not kept; with a single-texture bundle it stays paused and empty.
        USpriteAnimationForRawImage _lastIMgAni = origin.GetComponent<USpriteAnimationForRawImage>();
        if (_lastIMgAni != null) {
            _lastIMgAni.Pause();
            _lastIMgAni.frames.Clear();
        }
        if (bundle.Length > 1) {
            if (!_lastIMgAni) {
                _lastIMgAni = origin.AddComponent<USpriteAnimationForRawImage>();
            }

            for (int i = 0; i < bundle.Length; i++) {
                _lastIMgAni.frames.Add(bundle[i] as Texture);
            }

            // Frames are sorted by number, not by text. Example: "x_10" parses to 10 and "x_2" to
            // 2, so "x_2" comes first. A name without a number after its last underscore makes
            // int.Parse throw.
            _lastIMgAni.frames.Sort(delegate (Texture text1, Texture text2) {
                int index1 = text1.name.LastIndexOf("_");
                int order1 = int.Parse(text1.name.Substring(index1 + 1));

                int index2 = text2.name.LastIndexOf("_");
                int order2 = int.Parse(text2.name.Substring(index2 + 1));

                return order1 - order2;
            });
            _lastIMgAni.Play();
        }

        image.enabled = true;
        // Fades to full opacity over 0.2 seconds without regard to time scale.
        image.CrossFadeAlpha(1f, 0.2f, true);

        // Every layer gets the same 150x162 size with bottom-centre pivot and anchors, so the
        // layers stack on one footprint.
        image.rectTransform.sizeDelta = new Vector2(150, 162);
        image.rectTransform.pivot = new Vector2(0.5f, 0);
        image.rectTransform.anchorMax = new Vector2(0.5f, 0);
        image.rectTransform.anchorMin = new Vector2(0.5f, 0);
    }

	private static Comparison<Texture> wt;

	private void OnDestroy()
	{
        // The references held are those recorded in lastConfig, also while a regeneration is pending.
		foreach (var kv in lastConfig) {
			if (kv.Value != null) {
				kv.Value.Release();
			}
		}
	}
    /// <summary>
    /// Does nothing while a rebuild is pending. Otherwise it releases every element in
    /// currentConfig and clears lastConfig, so OnDestroy has nothing to release unless a later
    /// rebuild fills lastConfig again.
    /// </summary>
    public void CleanRes() {
        if (needGenerate) {
            return;
        }
        foreach (var kv in currentConfig) {
            if (kv.Value != null) {
                kv.Value.Release();
            }
        }
        lastConfig.Clear();
    }

    /// <summary>
    /// 更换配件
    /// </summary>
    /// <param name="element"></param>
    public void ChangeElement(CharacterElement element) {
        // The element's own category decides the slot.
        ChangeElement(element, element.category);
    }

    /// <summary>
    /// 脱掉配件
    /// </summary>
    /// <param name="category"></param>
    public void RemoveElement(CharacterElement.ElementCategory category) {
        // Clears the slot and marks the character for a rebuild; the later rebuild hides the old
        // object and releases its element.
        currentConfig[category] = null;
        ChangeElement(null, category);
    }

    /// <summary>
    /// 获取当前对应的配置
    /// </summary>
    /// <param name="category"></param>
    /// <returns></returns>
    public CharacterElement FindElementByCategory(CharacterElement.ElementCategory category) {
        CharacterElement current = null;
        currentConfig.TryGetValue(category, out current); 
        return current;
    }

    /// <summary>
    /// 更换配件
    /// </summary>
    /// <param name="element"></param>
    /// <param name="category"></param>
    public void ChangeElement(CharacterElement element, CharacterElement.ElementCategory category) {

        if (element != null) {
            // On a mismatch the error is logged and the element's own category wins over the
            // argument.
            if (element.category != category) {
                Debugger.LogError("element {0} category {1} not match: {2} ", element.id, element.category, category);
            }
            category = element.category;
        }

        // Only records the change; nothing is shown or released until Update runs the rebuild.
        currentConfig[category] = element; 
        needGenerate = true;
    }

    public CharacterElement GetCurrent(CharacterElement.ElementCategory category) {
        CharacterElement element = null;
        this.currentConfig.TryGetValue(category, out element);
        return element;
    }

    /// <summary>
    /// 获取当前装备列表
    /// </summary>
    /// <returns></returns>
    public EquipInfo GetCurrentEquipInfo() {
        var eqInfo = new EquipInfo();
        foreach (var e in currentConfig) {
            if (e.Value == null) {
                continue;
            }

            ItemInfo itemYi = ConfigManager.ItemConfig.DressList.Find((ItemInfo temp) => {
                return temp.childID == e.Value.id;
            });

            if (itemYi != null) {
                IntStrME equip = new IntStrME();
                equip.key = (int)e.Key;
                equip.value = itemYi.code;
                eqInfo.equipMap.Add(equip);
            }
        }
        return eqInfo;
    }

    /// <summary>
    /// Returns the live dictionary; changes made through it do not set needGenerate.
    /// </summary>
    public Dictionary<CharacterElement.ElementCategory, CharacterElement> GetCurrentConfig() {
        return currentConfig;
    }

    public static CustomizableCharacter CreateEquips(Transform self) {
        // Returns the component already on the transform, or adds a new one.
        CustomizableCharacter script = self.GetOrAdd<CustomizableCharacter>();
        return script;
    }
}

public static class DressHelper {

    /// <summary>
    /// IDs with no element in ElementsDB are skipped, and the rest go through ChangeElement one at
    /// a time.
    /// </summary>
    public static void ChangeDressById(this CustomizableCharacter character, List<int> elementIDList) {
        foreach (var e in elementIDList) {
            CharacterElement config = ConfigManager.ElementsDB.GetCharacterElementById(e);
            if (config == null) {
                continue;
            }
            character.ChangeElement(config);
        }
    }

    public static void ChangeDress(RemotePlayerInfo addR, CustomizableCharacter character) {
        ChangeDress(addR.equips, character);
    }

    public static void ChangeDress(LocalPlayerInfo addR, CustomizableCharacter character) {
        ChangeDress(addR.equips, character);
    }

    public static void ChangeDress(this CustomizableCharacter character, EquipInfo equip) {
        ChangeDress(equip, character);
    }

    /// <summary>
    /// Applies each equipMap entry to its category, where value "0" clears the category. Afterwards
    /// it clears each listed category that the map did not mention. Example: a map holding only
    /// HAIR empties the other ten listed categories, while categories outside the list keep their
    /// element. Any exception is logged, and changes already made stay in place.
    /// </summary>
    public static void ChangeDress(EquipInfo equip, CustomizableCharacter character) {
        try {
            var tips = new List<CharacterElement.ElementCategory>();
            tips.Add(CharacterElement.ElementCategory.RAHMEN);
            tips.Add(CharacterElement.ElementCategory.FEATURE);
            tips.Add(CharacterElement.ElementCategory.EYE);
            tips.Add(CharacterElement.ElementCategory.FACE_UP);
            tips.Add(CharacterElement.ElementCategory.FACE_MIDDLE);
            tips.Add(CharacterElement.ElementCategory.FACE_BELOW);
            tips.Add(CharacterElement.ElementCategory.HAIR);
            tips.Add(CharacterElement.ElementCategory.EAR);
            tips.Add(CharacterElement.ElementCategory.HAIR_1_ORNAMENT);
            tips.Add(CharacterElement.ElementCategory.HAIR_2_ORNAMENT);
            tips.Add(CharacterElement.ElementCategory.COVERAGE);

            for (int i = 0; i < equip.equipMap.Count; i++) {
                if (!equip.equipMap[i].value.Equals("0")) {

                    // If the item code maps to no element, the lookup gives null and ChangeElement
                    // clears the category.
                    character.ChangeElement(
                        ConfigManager.ElementsDB.GetCharacterElementById(
                            ConfigManager.ItemConfig.GetDressIDByItemID(equip.equipMap[i].value)
                        )
                        , (CharacterElement.ElementCategory)equip.equipMap[i].key);
                }
                else {
                    character.ChangeElement(null, (CharacterElement.ElementCategory)equip.equipMap[i].key);
                }
                // Removing a key that is not in the list changes nothing.
                tips.Remove((CharacterElement.ElementCategory)equip.equipMap[i].key);
            }

            for (int i = 0; i < tips.Count; i++) {
                character.ChangeElement(null, tips[i]);
            }
        }
        catch {
            Debug.LogError("change dress failed.");
        }
    }

    public static void ChangeDress(int[] idList, CustomizableCharacter character) {
        foreach (var e in idList) {
            CharacterElement config = ConfigManager.ElementsDB.GetCharacterElementById(e);
            if (config == null) {
                continue;
            }
            character.ChangeElement(config);
        }
    }

    public static void ChangeDressEvent(CustomizableCharacter character) {
    }
}
