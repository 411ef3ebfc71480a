
/*
 * Confirmation dialog for visitor login. ShowUI loads it as a child UI and passes the caller's
 * callback to SetData. OK reports true and Cancel reports false, and either button then destroys
 * the dialog.
 */
using UnityEngine;

public class VisitorsLoginTips : UIBase
{
	private Transform OkButton;

	private Transform CancelButton;

	
	

	void Awake() {
		
		OkButton = transform.Find("Comp_Btn/OkButton");
		CancelButton = transform.Find("Comp_Btn/CancelButton");
	}


	protected override void OnAddListener()
	{
		OkButton.GetOrAdd<uEventListener>().PointerClicked += OnOkButtonClick;
		CancelButton.GetOrAdd<uEventListener>().PointerClicked += OnCancelButtonClick;
	}

	protected override void OnRemoveListener()
	{
		OkButton.GetOrAdd<uEventListener>().PointerClicked -= OnOkButtonClick;
		CancelButton.GetOrAdd<uEventListener>().PointerClicked -= OnCancelButtonClick;
	}

	/// <summary>
	/// Set only by SetData from ShowUI's load callback. The null checks let the dialog close
	/// without a callback.
	/// </summary>
	private System.Action<bool> sureClickEvent;

	private void OnCancelButtonClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		if (sureClickEvent != null)
			sureClickEvent(false);

		Destroy(gameObject);
	}

	private void OnOkButtonClick(UnityEngine.EventSystems.PointerEventData obj)
	{
		// The callback runs before Destroy, so the caller's handler, such as LoginUI setting
		// autoLogin and calling CommonLogin, runs while the dialog still exists.
		if (sureClickEvent != null)
			sureClickEvent(true);

		Destroy(gameObject);
	}

	public void SetData(System.Action<bool> sure)
	{
		sureClickEvent = sure;
	}

	public static void ShowUI(System.Action<bool> sure)
	{
		PriteNor.GUIManager.Instance.LoadChildUI<VisitorsLoginTips>("VisitorsLoginTips",(VisitorsLoginTips sript)=>
		{
			sript.SetData(sure);
		});
	}

}
