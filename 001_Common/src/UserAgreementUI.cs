
/*
 * Shows the user agreement text from ConfigManager.SystemSettingConfig, passed through
 * GameData.ReplaceChar, and destroys its own GameObject when the back button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserAgreementUI : UIBase
{
	private Transform Btn_back;

	private Transform Lbl_des;

	
	void Awake() {

		Lbl_des = transform.Find("ScrollRect/Lbl_des");
		Btn_back = transform.Find("Comp_topUI/Btn_back");
	}


	protected override void InitUI()
    {
        Lbl_des.SetText(GameData.Instance.ReplaceChar(ConfigManager.SystemSettingConfig.userAgreement ));
    }

    protected override void OnAddListener()
	{
		Btn_back.GetOrAdd<uEventListener>().PointerClicked += OnBtn_backClick;
	}

	protected override void OnRemoveListener()
	{
		Btn_back.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_backClick;
	}

	private void OnBtn_backClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		Destroy(gameObject);
	}

	public static void ShowUI()
	{
		// Loaded as a child UI with no setup callback, because InitUI reads the text straight from
		// the config.
		PriteNor.GUIManager.Instance.LoadChildUI<UserAgreementUI>("UserAgreementUI");
	}

}
