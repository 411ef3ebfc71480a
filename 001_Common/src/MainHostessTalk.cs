/*
 * Plays a random voiced line for the hostess and shows its text in her bubble. The lines are built
 * in InitTalk and split into two pools. ShowTalk(type) picks from pool 1 for type 1 and from pool
 * 2 for anything else, never repeating the line last shown from that pool. Start shows a pool 2
 * line half the time. The bubble hides once the server clock shows more time passed than the audio
 * length.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MainHostessTalk : MonoBehaviour {

    public class HostessTalkData {
        public int id;
        public string musicName;
        public string content;
    }

    private Transform Comp_hostess;

    /// <summary>
    /// The id last shown per pool. The start value 0 matches no line, since ids run from 1 to 10.
    /// </summary>
    private int lastTalkId1 = 0;
    private int lastTalkId2 = 0;

    /// <summary>
    /// Pool 1 receives ids 2, 4, 5, 6 and 7; pool 2 receives ids 1, 3, 8, 9 and 10.
    /// </summary>
    private List<HostessTalkData> hostessTalkDataList1 = new List<HostessTalkData>();
    private List<HostessTalkData> hostessTalkDataList2 = new List<HostessTalkData>();

    void Awake() {
        Comp_hostess = transform.Find("Comp_background/Comp_root/Comp_firstTier/Btn_task/Comp_hostess");
        InitTalk();
    }

    private void InitTalk() {
        HostessTalkData hostessTalkData2 = new HostessTalkData();
        hostessTalkData2.id = 1;
        hostessTalkData2.musicName = "N_Y1";
        hostessTalkData2.content = "快，快来招呼这位客人..";

        hostessTalkDataList2.Add(hostessTalkData2);

        HostessTalkData hostessTalkData1 = new HostessTalkData();
        hostessTalkData1.id = 2;
        hostessTalkData1.musicName = "N_Y2";
        hostessTalkData1.content = "好色鬼~不要影响老娘做生意！";

        hostessTalkDataList1.Add(hostessTalkData1);

        HostessTalkData hostessTalkData3 = new HostessTalkData();
        hostessTalkData3.id = 3;
        hostessTalkData3.musicName = "N_Y3";
        hostessTalkData3.content = "哎..我怎么长得如此美丽..";

        hostessTalkDataList2.Add(hostessTalkData3);

        HostessTalkData hostessTalkData4 = new HostessTalkData();
        hostessTalkData4.id = 4;
        hostessTalkData4.musicName = "N_Y4";
        hostessTalkData4.content = "你不是每天都能看我的吗？";

        hostessTalkDataList1.Add(hostessTalkData4);

        HostessTalkData hostessTalkData5 = new HostessTalkData();
        hostessTalkData5.id = 5;
        hostessTalkData5.musicName = "N_Y5";
        hostessTalkData5.content = "给你看看我的宝贝..";

        hostessTalkDataList1.Add(hostessTalkData5);

        HostessTalkData hostessTalkData6 = new HostessTalkData();
        hostessTalkData6.id = 6;
        hostessTalkData6.musicName = "N_Y6";
        hostessTalkData6.content = "好东西，永远在我这儿哦~";

        hostessTalkDataList1.Add(hostessTalkData6);

        HostessTalkData hostessTalkData7 = new HostessTalkData();
        hostessTalkData7.id = 7;
        hostessTalkData7.musicName = "N_Y7";
        hostessTalkData7.content = "我叫伊文捷琳，要记得我哦~";

        hostessTalkDataList1.Add(hostessTalkData7);

        HostessTalkData hostessTalkData8 = new HostessTalkData();
        hostessTalkData8.id = 8;
        hostessTalkData8.musicName = "N_Y8";
        hostessTalkData8.content = "哈哈，你来的正是时候，请到这儿来一下！";

        hostessTalkDataList2.Add(hostessTalkData8);

        HostessTalkData hostessTalkData9 = new HostessTalkData();
        hostessTalkData9.id = 9;
        hostessTalkData9.musicName = "N_Y9";
        hostessTalkData9.content = "需要我帮忙吗？随便挑一个吧...";

        hostessTalkDataList2.Add(hostessTalkData9);

        HostessTalkData hostessTalkData10 = new HostessTalkData();
        hostessTalkData10.id = 10;
        hostessTalkData10.musicName = "N_Y10";
        hostessTalkData10.content = "你~想来点儿什么？";

        hostessTalkDataList2.Add(hostessTalkData10);
    }

    void Start() {
        IsTalk();
    }

    private void IsTalk() {
        // Range(0, 10) returns 0–9, and five of those ten values are below 5.
        int random = UnityEngine.Random.Range(0, 10);
        if (random < 5) {
            ShowTalk(2);
        }
    }

    public void ShowTalk(int type) {
        HostessTalkData hostessTalkData = new HostessTalkData();

        if (type == 1) {
            int id = UnityEngine.Random.Range(0, hostessTalkDataList1.Count);
            hostessTalkData = hostessTalkDataList1[id];

            // A repeat of the previous line is re-picked by recursion. Each pool must hold at
            // least two different ids for this to end.
            if (hostessTalkData.id == lastTalkId1) {
                ShowTalk(type);
                return;
            }

            lastTalkId1 = hostessTalkData.id;
        }
        else {
            int id = UnityEngine.Random.Range(0, hostessTalkDataList2.Count);
            hostessTalkData = hostessTalkDataList2[id];

            if (hostessTalkData.id == lastTalkId2) {
                ShowTalk(type);
                return;
            }

            lastTalkId2 = hostessTalkData.id;
        }

        // The value Play returns is used as the clip length in seconds.
        float lenth = AudioManager.Play(hostessTalkData.musicName);

        Comp_hostess.Find("Comp_ChatContent/Lbl_chatContent").SetText(hostessTalkData.content);
        DateTime countDownTime = DataPool.Instance.ServerTimeUtc;

        // The counter runs for the rounded-up length. Its callback hides the bubble only once the
        // elapsed server time exceeds the exact length. For example, a length of 2.3 gives a
        // 3-second counter, and the bubble is hidden once more than 2.3 s have passed.
        Countdown.RunSecondsCounter(Mathf.CeilToInt(lenth), transform, (se) => {
            TimeSpan span = GameData.Instance.GetDifferenceDateTime(countDownTime, DataPool.Instance.ServerTimeUtc);
            if (span.TotalSeconds > lenth) {
                this.Comp_hostess.SetActive(false);
            }
        });

        // The bubble is shown only after its text and timer are set.
        Comp_hostess.SetActive(true);
    }
}
