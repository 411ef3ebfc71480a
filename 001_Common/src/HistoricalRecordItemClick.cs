/*
 * Fills one row of the match history list: room name or ranked badge, result banner, and role
 * icons. It also keeps the match id so the replay button can open the detail screen for that
 * match.
 */
using UnityEngine;
using protocol.v2;
using UnityEngine.EventSystems;

public class HistoricalRecordItemClick : MonoBehaviour {
	private Transform Lbl_roomName;
	private Transform Img_vectory;
	private Transform Img_defeat;
	private Transform Comp_role;
	private Transform Btn_replay;
	private Transform Img_qualifying;

	/// <summary>
	/// Set in SetData and read by the replay button, so SetData must run before the button is
	/// pressed.
	/// </summary>
	private string id;

	private void Awake() {
		Lbl_roomName = transform.Find("Lbl_roomName");
		Img_vectory = transform.Find("Img_vectory");
		Img_defeat = transform.Find("Img_defeat");
		Comp_role = transform.Find("Comp_role");
		Btn_replay = transform.Find("Btn_replay");
		Img_qualifying = transform.Find("Img_qualifying");
		Btn_replay.GetOrAdd<uEventListener>().PointerClicked += OnBtn_replay;
	}

	private void OnBtn_replay(PointerEventData obj) {
		GameReplayUI.ShowUI(id);
    }

    #region show
    /// <summary>
    /// A RANK match shows the qualifying image and hides the room name; other modes do the reverse.
    /// </summary>
    public void SetData(GameBaseReportInfo gameBaseReportInfo)
    {
        id = gameBaseReportInfo.id;
        if (gameBaseReportInfo.moldType == MoldType.RANK)
            Img_qualifying.gameObject.SetActive(true);
        else
            Img_qualifying.gameObject.SetActive(false);
        Lbl_roomName.gameObject.SetActive(!Img_qualifying.gameObject.activeSelf);
		Lbl_roomName.SetText(gameBaseReportInfo.name);
		Img_vectory.SetActive(gameBaseReportInfo.win);
		Img_defeat.SetActive(!gameBaseReportInfo.win);
        // Job 10 is appended to the report's own list, so its icon is always shown and its count
        // is always computed in the loop below.
        gameBaseReportInfo.jobs.Add( 10 );
		for (int i = 0; i < gameBaseReportInfo.jobs.Count; i++) {
			// Each job id enables the child named Img_role_ plus that id under Comp_role.
			Comp_role.Find(string.Format("Img_role_{0}", gameBaseReportInfo.jobs[i])).SetActive(true);
            // For job 1, the count label is set from roomType: 6, 9 and 12 give 2, 3 and 4. Other
            // room types leave the label unchanged.
            if(gameBaseReportInfo.jobs[i]==1)
            {
                if (gameBaseReportInfo.roomType == 6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", gameBaseReportInfo.jobs[i])).Find("Lbl_werewolfNum").SetText("2");
                }
                else if (gameBaseReportInfo.roomType == 9)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", gameBaseReportInfo.jobs[i])).Find("Lbl_werewolfNum").SetText("3");
                }
                else if (gameBaseReportInfo.roomType == 12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", gameBaseReportInfo.jobs[i])).Find("Lbl_werewolfNum").SetText("4");
                }
            }
            else if (gameBaseReportInfo.jobs[i] == 10)
            {
                // For job 10, the count is the same per-room base minus the number of jobs equal
                // to 6 or 8. For example, roomType 9 with jobs 6 and 8 present gives 3 − 2 = 1.
                int sumJob = 0;
                for (int a = 0; a < gameBaseReportInfo.jobs.Count; a++)
                {
                    if(gameBaseReportInfo.jobs[a]==8|| gameBaseReportInfo.jobs[a] == 6)
                    {
                        sumJob++;
                    }
                }
                if (gameBaseReportInfo.roomType == 6)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", gameBaseReportInfo.jobs[i])).Find("Lbl_civilianNum").SetText((2- sumJob).ToString());
                }
                else if (gameBaseReportInfo.roomType == 9)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", gameBaseReportInfo.jobs[i])).Find("Lbl_civilianNum").SetText((3- sumJob).ToString());
                }
                else if (gameBaseReportInfo.roomType == 12)
                {
                    Comp_role.Find(string.Format("Img_role_{0}", gameBaseReportInfo.jobs[i])).Find("Lbl_civilianNum").SetText((4 - sumJob).ToString());
                }
            }
		}
	}

    #endregion
}
