/*
 * Queues server-wide player messages and plays them on a bullet-screen UI, at most three at a
 * time, while a per-state table decides whether that UI is visible. AddAllServerMsg prefixes the
 * sender name, lazily creates the queue and the UI, and queues the message; Update then hands
 * queued messages to the UI, and OnFinish frees a slot. SetPlayerStateForBulletScreen stores the
 * state in a static field and raises a static event. Every enabled instance handles that event by
 * showing the UI at once or hiding it after a one-second countdown. A clean-all-data event hides
 * the UI and empties the queue.
 */
using System;
using System.Collections.Generic;
using protocol.v2;
using UnityEngine;

public class BulletScreenManager : MonoBehaviour
{
    /// <summary>
    /// Shared by all instances; OnPlayerStateForBulletScreenEvent reads this field, which
    /// SetPlayerStateForBulletScreen sets before raising the event.
    /// </summary>
    static PlayerStateForBulletScreen playerStateForBulletScreen;
    public enum PlayerStateForBulletScreen
    {
        InTheHall, //不在牌局
        GameWait, //牌局等待
        GameStart, //牌局开始
        GameNightAction, //牌局夜晚动作
        GameNightNoAction, //牌局夜晚结束
        GameDayPoll, //投票阶段
        GameDaySpeak, //白天发言
        GameDayUseSkill, //白天发言动作
        ShopUI, // 商店
        Other,
    }

    //状态字典是否显示跑马灯 
    Dictionary<PlayerStateForBulletScreen, bool> stateDic;


    public static Action<PlayerStateForBulletScreen> playerStateForBulletScreenEvent = null;

    List<PlayerSendAllServerMsgNotify> playerSendAllServerMsgList
    {
        get;
        set;
    }


    public void AddAllServerMsg(PlayerSendAllServerMsgNotify notify)
    {
        // This changes the notify itself: the message becomes name, a full-width colon, then the
        // text, so adding the same notify twice would prefix it twice.
        notify.msg = notify.msg.Insert(0, notify.name + "：");
        InitStateDic();
        if (playerSendAllServerMsgList == null)
        {
            playerSendAllServerMsgList = new List<PlayerSendAllServerMsgNotify>();
        }

        // The first message creates the UI, and it is queued only in the ShowUI callback, after
        // bulletScreenUI has been assigned.
        if (bulletScreenUI == null)
        {
            BulletScreenUI.ShowUI(delegate(BulletScreenUI script) {
                bulletScreenUI = script;
                AddPlayerSendAllServerMsgList(notify);
            
            });
        }
        else
        {
            AddPlayerSendAllServerMsgList(notify);
        }
    }

    void AddPlayerSendAllServerMsgList(PlayerSendAllServerMsgNotify notify)
    {
        // The local player's own messages jump to the head of the queue and play next; everyone
        // else's wait in arrival order.
        if (DataPool.Instance.IsSelf(notify.uid))
        {
            playerSendAllServerMsgList.Insert(0, notify);
        }
        else
        {
            playerSendAllServerMsgList.Add(notify);
        }
    }

    void InitStateDic()
    {
        // Built once. States mapped to false hide the UI: GameStart, GameNightAction, GameDayPoll,
        // GameDayUseSkill and Other.
        if (stateDic == null)
        {
            stateDic = new Dictionary<PlayerStateForBulletScreen, bool>();
            stateDic.Add(PlayerStateForBulletScreen.InTheHall, true);
            stateDic.Add(PlayerStateForBulletScreen.GameWait, true);
            stateDic.Add(PlayerStateForBulletScreen.GameStart, false);
            stateDic.Add(PlayerStateForBulletScreen.GameNightAction, false);
            stateDic.Add(PlayerStateForBulletScreen.GameNightNoAction, true);
            stateDic.Add(PlayerStateForBulletScreen.GameDayPoll, false);
            stateDic.Add(PlayerStateForBulletScreen.GameDaySpeak, true);
            stateDic.Add(PlayerStateForBulletScreen.GameDayUseSkill, false);
            stateDic.Add(PlayerStateForBulletScreen.ShopUI, true);
            stateDic.Add(PlayerStateForBulletScreen.Other, false);
        }
    }

    /// <summary>
    /// Number of messages currently playing; Update stops handing out messages at 3, and OnFinish
    /// decrements the count.
    /// </summary>
    int playNum = 0;
    BulletScreenUI bulletScreenUI;


    void Update()
    {
        // At most one message starts per frame; if the UI object is inactive, the message stays
        // queued and playNum is untouched.
        if (playerSendAllServerMsgList != null && playerSendAllServerMsgList.Count > 0 && playNum < 3)
        {
            if (!bulletScreenUI.gameObject.activeSelf)
                return;
            playNum++;
            // The head is handed to the UI before it is removed; OnFinish runs when that message
            // is done and frees its slot.
            bulletScreenUI.SetData(playerSendAllServerMsgList[0], OnFinish);
            playerSendAllServerMsgList.RemoveAt(0);
        }
    }

    void OnFinish()
    {
        playNum--;
    }

    /// <summary>
    /// Subscriptions follow the component's enabled state, so a disabled manager ignores state
    /// changes and clean-up events.
    /// </summary>
    void OnDisable()
    {
        playerStateForBulletScreenEvent -= OnPlayerStateForBulletScreenEvent;
        GameMode.cleanAllDataEvent -= OnCleanAllDataEvent;
    }

    void OnEnable()
    {
        playerStateForBulletScreenEvent += OnPlayerStateForBulletScreenEvent;
        GameMode.cleanAllDataEvent += OnCleanAllDataEvent;
    }

    void OnCleanAllDataEvent()
    {
        if (bulletScreenUI != null)
            bulletScreenUI.transform.SetActive(false);
        if (playerSendAllServerMsgList != null)
            playerSendAllServerMsgList.Clear();
    }

    void OnPlayerStateForBulletScreenEvent(PlayerStateForBulletScreen obj)
    {
        // The state table is built here if needed; without a ticker UI yet there is nothing to show
        // or hide.
        InitStateDic();
        if (bulletScreenUI == null)
            return;
        // Reads the static field rather than obj; both hold the same value when the event is
        // raised through SetPlayerStateForBulletScreen.
        if (stateDic.ContainsKey(playerStateForBulletScreen))
        {
            bool show = stateDic[playerStateForBulletScreen];

            // Acts only when visibility must change. Any pending hide is cancelled first, so
            // hiding and then quickly showing again does not end with a late hide; hiding waits
            // one second, while showing is immediate.
            if (bulletScreenUI.gameObject.activeSelf != show)
            {
                StopCountDown();
                if (!show)
                {
                    countdown = Countdown.RunSecondsCounter(1, transform, delegate(int seconds) {
                        bulletScreenUI.transform.SetActive(show);
                    });
                }
                else
                {
                    bulletScreenUI.transform.SetActive(show);
                }
            }
        }
    }

    Countdown countdown = null;
    /// <summary>
    /// Stops the pending delayed hide, if there is one, and forgets it, so a later call does
    /// nothing.
    /// </summary>
    void StopCountDown()
    {
        if (countdown != null)
        {
            countdown.StopIeAndDeatroySelf();
            countdown = null;
        }
    }

    /// <summary>
    /// The state is stored before the event is raised so handlers reading the static field see the
    /// new value; with no subscribers, only the field changes.
    /// </summary>
    public static void SetPlayerStateForBulletScreen(PlayerStateForBulletScreen obj)
    {

        playerStateForBulletScreen = obj;
        if (playerStateForBulletScreenEvent != null)
        {
            playerStateForBulletScreenEvent(obj);
        }
    }
}
