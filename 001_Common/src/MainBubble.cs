/*
 * Plays scripted speech bubbles over four characters on the main screen's scroll view. Start runs
 * this only while the world mode's showSituationalDialogue flag is false. It picks a random id
 * group from config, indexes each dialogue by the speaker of its first bubble, then checks
 * positions, and every scroll change checks again. When a speaker's transform is within 350 units
 * horizontally of this transform, that dialogue's coroutine starts and its entry is removed, so
 * each dialogue plays once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class MainBubble : MonoBehaviour {

    private Transform Comp_hostess;       //老板娘
    private Transform Comp_handsome;      //宁北
    private Transform Comp_religion;      //亚涯
    private Transform Comp_huntsman;      //莉莉

    /// <summary>
    /// Dialogue ids of the randomly chosen group.
    /// </summary>
    private List<int> storyID;

    /// <summary>
    /// Keyed by the first bubble's speaker code (1–4). Dictionary.Add throws on a duplicate key, so
    /// a group cannot hold two dialogues that start with the same speaker.
    /// </summary>
    private Dictionary<int, SystemSettingConfig.SituationalDialogueConfig.SialogueData> beginMasterDic = new Dictionary<int, SystemSettingConfig.SituationalDialogueConfig.SialogueData>();
    private ScrollRect scrollRect;

    void Awake() {
        scrollRect = this.gameObject.GetComponent<ScrollRect>();
        scrollRect.onValueChanged.AddListener(OnValueChanged);

        Comp_hostess = transform.Find("Comp_root/Comp_firstTier/Btn_task/Comp_hostess");
        Comp_handsome = transform.Find("Comp_root/Comp_secondTier/Btn_KtPlayer/Comp_handsome");
        Comp_religion = transform.Find("Comp_root/Comp_secondTier/Btn_KtPlayer/Comp_religion");
        Comp_huntsman = transform.Find("Comp_root/Comp_threeTier/Comp_tournament/Comp_huntsman");
    }

    void Start() {
        if (!GameMode.currentMode.GetWorldMode().showSituationalDialogue) {

            // The flag is set before the bubbles are built, so later instances in the same world
            // mode skip all of this.
            GameMode.currentMode.GetWorldMode().showSituationalDialogue = true;

            int id = UnityEngine.Random.Range(0, ConfigManager.SystemSettingConfig.situationalDialogueConfig.idGroupList.Count);
            storyID = ConfigManager.SystemSettingConfig.situationalDialogueConfig.idGroupList[id].ids;

            for (int i = 0; i < storyID.Count; i++) {
                SystemSettingConfig.SituationalDialogueConfig.SialogueData data = ConfigManager.SystemSettingConfig.situationalDialogueConfig.GetSialogueDataByID(storyID[i]);
                if (data.bubbleArray.Count > 0) {
                    // Dialogues with no bubbles never enter the dictionary.
                    beginMasterDic.Add(data.bubbleArray[0].bubbleMaster, data);
                }
            }
            DetectionRole();
        }
    }



    void OnValueChanged(Vector2 arg0) {
        DetectionRole();
    }



    void DetectionRole() {

        if (beginMasterDic.Count > 0) {
            List<int> overLst = new List<int>();
            foreach (KeyValuePair<int, SystemSettingConfig.SituationalDialogueConfig.SialogueData> pair in beginMasterDic) {

                Vector3 pos = Vector3.zero;

                if (pair.Key == 1) {
                    pos = Comp_hostess.TransformPoint(transform.localPosition);
                } else if (pair.Key == 2) {
                    pos = Comp_handsome.TransformPoint(transform.localPosition);
                } else if (pair.Key == 3) {
                    pos = Comp_religion.TransformPoint(transform.localPosition);
                } else if (pair.Key == 4) {
                    pos = Comp_huntsman.TransformPoint(transform.localPosition);
                }
                // The speaker's point is brought into this transform's local space, so x is the
                // horizontal offset from this view.
                pos = transform.InverseTransformPoint(pos);

                // Only a speaker within 350 units on either side triggers. For example, x = -200
                // starts the dialogue, while x = 400 waits for more scrolling.
                if (pos.x < 350 && pos.x > -350) {
                    StartCoroutine(StartStory(pair.Value));
                    overLst.Add(pair.Key);
                }
            }
            // Keys are removed after the foreach, because a Dictionary cannot change while it is
            // being enumerated.
            for (int i = 0; i < overLst.Count; i++) {
                if (beginMasterDic.ContainsKey(overLst[i])) {
                    beginMasterDic.Remove(overLst[i]);
                }
            }
        }
    }

   
    /// <summary>
    /// For each bubble in turn: set the text, show the speaker's bubble, schedule its hiding after
    /// showBubbleTime, then wait intervalTime before the next bubble.
    /// </summary>
    IEnumerator StartStory(SystemSettingConfig.SituationalDialogueConfig.SialogueData story) {
        for (int i = 0; i < story.bubbleArray.Count; i++) {
            Transform obj = null;

            if (story.bubbleArray[i].bubbleMaster == 1) {
                obj = Comp_hostess;
            } else if (story.bubbleArray[i].bubbleMaster == 2) {
                obj = Comp_handsome;
            } else if (story.bubbleArray[i].bubbleMaster == 3) {
                obj = Comp_religion;
            } else if (story.bubbleArray[i].bubbleMaster == 4) {
                obj = Comp_huntsman;
            }

            obj.Find("Comp_ChatContent/Lbl_chatContent").SetText(story.bubbleArray[i].chatContent);

            Countdown.DelayHappen(story.bubbleArray[i].showBubbleTime, () => {
                // obj is declared inside the loop, so each timer hides the bubble it was created
                // for.
                obj.SetActive(false);
            }, transform);
            obj.SetActive(true);

            yield return new WaitForSeconds(story.bubbleArray[i].intervalTime);
        }
    }
}
