/*
 * Lets the player pick a game server and start the region login. InitUI chooses an initial server
 * in this order: the one saved for this user, then the recommended server, then the first list
 * entry. It stores the choice in GameConfig.loginServerInfo, shows it in the previous-server row
 * and builds one row per entry of GameConfig.loginServerList. Clicking a row, the previous-server
 * row or the enter button calls TryLoginRegionServer on the current LogonMode. Rows set the chosen
 * server first. Clicking the selected-server area slides the list panel into place and blocks
 * clicks while it moves.
 */
using PriteNor;

using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ServerListUI : UIBase
{
	private Transform _Panel_ServerList;

    /// <summary>
    /// Caches the lookup. Unity's bool test is false for a destroyed transform, so Find runs again
    /// in that case.
    /// </summary>
    private Transform Panel_ServerList
    {
        get
        {
            if (!_Panel_ServerList)
            {
                _Panel_ServerList = transform.Find("Panel_ServerList");
            }
            return _Panel_ServerList;
        }
    }

  
    LoginServerInfo prevLoginServerInfo;
    private Button Btn_EnterGame;

    /// <summary>
    /// Position of the previous server in loginServerList, used by the previous-server row's click
    /// handler.
    /// </summary>
    private int index;

    private GameObject Cmp_SubSelectServer;

    private Transform Point_ServerList;

	public void Awake()
    {
        Btn_EnterGame = transform.Find("Cmp_SelectServer/Btn_EnterGame").GetComponent<Button>();
        Cmp_SubSelectServer = transform.Find("Cmp_SelectServer/Cmp_SubSelectServer").gameObject;

        Point_ServerList = transform.Find("Point_ServerList");
    }

	protected override void InitUI()
    {
         Debug .Log("serverListUI_Init");
        transform.FindChild("Panel_ServerList/Comp_Title/Lbl_Text").GetComponent<Text>().text = L10N.Localize("选择服务器");

        IPlatform platform = PlatformManager.Current;
        var uid = platform.UserID;
        // The key is the user id followed by ".selectedSever". A uid of 42 reads
        // "42.selectedSever", and an empty uid reads ".selectedSever".
        var selectserver = PlayerPrefs.GetString((string.IsNullOrEmpty(uid) ? string.Empty : uid) + ".selectedSever");
        if (string.IsNullOrEmpty(selectserver))
        {
            prevLoginServerInfo = GameConfig.getServerInfoById(GameConfig.recommendServer);
        }
        else
        {
            prevLoginServerInfo = GameConfig.getServerInfoById(selectserver);
        }

        if (prevLoginServerInfo == null)
        {
            // Falls back to the first configured server when neither the saved id nor the
            // recommended id resolves.
            prevLoginServerInfo = GameConfig.loginServerList[0];
        }

        if (prevLoginServerInfo != null)
        {
            GameConfig.loginServerInfo = prevLoginServerInfo;
        }

        //显示上次选中的区服
        var serverId = Panel_ServerList.Find("Cmp_PrevServerItem/Lbl_ServerId");
        var serverName = Panel_ServerList.Find("Cmp_PrevServerItem/Lbl_ServerName");
        var serverStatus = Panel_ServerList.Find("Cmp_PrevServerItem/Lbl_ServerStatus");
        if (prevLoginServerInfo != null)
        {
            serverId.SetText(prevLoginServerInfo.Line);
            serverName.SetText(prevLoginServerInfo.Name);
            serverStatus.SetText(getServerSatusName(prevLoginServerInfo.Status));
            index = GameConfig.loginServerList.IndexOf(prevLoginServerInfo);
        }

        Cmp_SubSelectServer.transform.Find("Lbl_ServerName").SetText(prevLoginServerInfo.Name);


        ///--Build as normal
        BuildServerList();
	}

	protected override void OnAddListener()
	{
        // Clicking the previous-server row selects that server again and enters at once.
        Panel_ServerList.Find("Cmp_PrevServerItem").gameObject.GetOrAdd<uEventListener>().PointerClicked += arg =>
        {
            OnSelectServer(index);
        };
        
		Cmp_SubSelectServer.GetOrAdd<uEventListener>().PointerClicked += OnSelectedAreaClick;

        Btn_EnterGame.onClick.AddListener(OnEnterGameButtonClicked);
	}

	private void OnSelectedAreaClick(UnityEngine.EventSystems.PointerEventData data) 
	{
		Debug.Log("OnSelectedAreaClick");
		if (Panel_ServerList)
		{
			Panel_ServerList.gameObject.SetActive(true);
			//switch off raycast target
			Panel_ServerList.gameObject.GetOrAdd<CanvasGroup>().blocksRaycasts = false;
            Cmp_SubSelectServer.gameObject.GetOrAdd<CanvasGroup>().blocksRaycasts = false;

            Panel_ServerList.DOMove(Point_ServerList.position, 0.8f).SetUpdate(true).SetEase(Ease.InCubic).OnComplete(()=> {

                Panel_ServerList.gameObject.GetOrAdd<CanvasGroup>().blocksRaycasts = true;
                Cmp_SubSelectServer.gameObject.GetOrAdd<CanvasGroup>().blocksRaycasts = true;
            });
		}
	}

	private void OnSelectedAccountClick(UnityEngine.EventSystems.PointerEventData data) 
	{
		Debug.Log("OnSelectedAccountClick");
		LogonMode lm = GameMode.currentMode as LogonMode;
		if (lm)
		{
			lm.ReAuthenticate(false);
		}
	}


	/// <summary>
    /// 构建区服列表
    /// </summary>
	private void BuildServerList()
	{
        Debug.Log("BuildServerList_Init");

        Transform srvItem = transform.Find("Panel_ServerList/Scroll_ServerList/Scroll_Container/Cmp_ServerItem");
        Transform srvContainer = transform.Find("Panel_ServerList/Scroll_ServerList/Scroll_Container");


        // Builds one row per server. Each row's click handler captures its own idx, so clicking
        // row 2 selects loginServerList[2] and enters the game.
        ListUIHelper.CreateListView(srvContainer, srvItem,GameConfig.loginServerList.Count, (trans, idx)=>
        {
            trans.Find("Lbl_ServerId").SetText(GameConfig.loginServerList[idx].Line);
            trans.Find("Lbl_ServerName").SetText(GameConfig.loginServerList[idx].Name);
            trans.Find("Lbl_ServerStatus").SetText(getServerSatusName(GameConfig.loginServerList[idx].Status));

            trans.gameObject.GetOrAdd<uEventListener>().PointerClicked += arg =>
            {
                OnSelectServer(idx);
            };
        }, true);
	}

    /// <summary>
    /// Maps a status code to a localized rich-text label: 0 and 1 share one colour, while 2 and 3
    /// each have their own. Any other code gives an empty string, so the status label is blank.
    /// </summary>
    private string getServerSatusName(int status)
    {
        var ret = string.Empty;
        switch (status)
        {
            case 0:
                ret = "<color='#42ba52'>" + L10N.Localize("新服") + "</color>";
                break;
            case 1:
                ret = "<color='#42ba52'>" + L10N.Localize("推荐") + "</color>";
                break;
            case 2:
                ret = "<color='#db1c41'>" + L10N.Localize("爆满") + "</color>";
                break;
            case 3:
                ret = "<color='#6cf3ef'>" + L10N.Localize("流畅") + "</color>";
                break;
            default:
                break;
        }
        return ret;
    }

	/// <summary>
	/// Selecting a server goes straight to login, with no separate confirm step.
	/// </summary>
	private void OnSelectServer(int idx)
	{
        GameConfig.loginServerInfo = GameConfig.loginServerList[idx];

        OnEnterGameButtonClicked();

	}

    private void OnEnterGameButtonClicked()
    {
        LogonMode lm = GameMode.currentMode as LogonMode;
        if (lm)
        {
            lm.TryLoginRegionServer();
        }
    }

	/// <summary>
	/// Loaded with no setup callback, because InitUI reads everything it needs from GameConfig and
	/// PlayerPrefs.
	/// </summary>
	public static void ShowUI()
	{
		PriteNor.GUIManager.Instance.LoadUI<ServerListUI>("ServerListUI");
	}

}
