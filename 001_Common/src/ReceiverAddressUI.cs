/*
 * Shows a modal form where the player enters a receiver's name, phone, area and detailed address.
 * ShowUI loads the panel and hands SetData a callback and a mode number. SetData fills the fields
 * from the shared client settings and relabels the buttons for modes 1 and 3. On save, every field
 * is checked for emptiness, the four values are written back into the client settings, and the
 * whole settings object is sent to the backend. The callback and the success prompt then run
 * depending on the mode, and the panel destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using PriteNor;

public class ReceiverAddressUI : UIBase
{
    Transform Btn_mask;
    InputField InputField_name;
    InputField InputField_phone;
    InputField InputField_area;
    InputField InputField_detailAddress;
    Transform Btn_cancel;
    Transform Btn_saveAndSubmit;
    /// <summary>
    /// Receives name, phone, area and detailed address, in that order.
    /// </summary>
    Action<string, string, string, string> submitEvent;
    /// <summary>
    /// Mode 1 saves without calling the callback. Mode 3 calls it without a success prompt. Any
    /// other value does both.
    /// </summary>
    int type;

    /// <summary>
    /// The paths must match the prefab hierarchy; a missing child makes Find return null, and the
    /// GetComponent calls then throw.
    /// </summary>
    void Awake()
    {
        Btn_mask = transform.Find("Btn_mask");
        InputField_name = transform.Find("Comp_name/InputField_name").GetComponent<InputField>();
        InputField_phone = transform.Find("Comp_phone/InputField_phone").GetComponent<InputField>();
        InputField_area = transform.Find("Comp_area/InputField_area").GetComponent<InputField>();
        InputField_detailAddress = transform.Find("Comp_detailAddress/InputField_detailAddress").GetComponent<InputField>();
        Btn_cancel = transform.Find("Btn_cancel");
        Btn_saveAndSubmit = transform.Find("Btn_saveAndSubmit");
    }
    protected override void OnAddListener()
    {
        Btn_mask.GetOrAdd<uEventListener>().PointerClicked += OnBtn_maskClick;
        Btn_cancel.GetOrAdd<uEventListener>().PointerClicked += OnBtn_cancelClick;
        Btn_saveAndSubmit.GetOrAdd<uEventListener>().PointerClicked += OnBtn_saveAndSubmitClick;
    }
    protected override void OnRemoveListener()
    {
        // Removal uses the same method groups as OnAddListener, so each handler is detached
        // exactly once.
        Btn_mask.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_maskClick;
        Btn_cancel.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_cancelClick;
        Btn_saveAndSubmit.GetOrAdd<uEventListener>().PointerClicked -= OnBtn_saveAndSubmitClick;
    }

    private void OnBtn_maskClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // Tapping the backdrop behaves exactly like the cancel button.
        OnBtn_cancelClick(null);  
    }
    private void OnBtn_saveAndSubmitClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // The checks run in field order, and the first empty one shows a three-second prompt and
        // aborts before anything is saved; text made only of spaces passes.
        if (string.IsNullOrEmpty(InputField_name.text))
        {
            MessageBox.Prompt(L10N.Localize("收件人姓名不能为空"), 3f);
            return;
        }
        if (string.IsNullOrEmpty(InputField_phone.text))
        {
            MessageBox.Prompt(L10N.Localize("电话不能为空"), 3f);
            return;
        }
        if (string.IsNullOrEmpty(InputField_area.text))
        {
            MessageBox.Prompt(L10N.Localize("地区不能为空"), 3f);
            return;
        }
        if (string.IsNullOrEmpty(InputField_detailAddress.text))
        {
            MessageBox.Prompt(L10N.Localize("详细地址不能为空"), 3f);
            return;
        }
        DataPool.Instance.clientSetting["receiverAddressName"] = InputField_name.text;
        DataPool.Instance.clientSetting["receiverAddressPhone"] = InputField_phone.text;
        DataPool.Instance.clientSetting["receiverAddressArea"] = InputField_area.text;
        // This key starts with a capital R, and SetData reads the same spelling, so both places
        // must change together.
        DataPool.Instance.clientSetting["ReceiverAddressDetailAddress"] = InputField_detailAddress.text;
        // The entire settings object is serialized and sent, not just the four address keys.
        GameBackend.RequestSaveClientSettings(DataPool.Instance.clientSetting.ToString());
        // Example: mode 1 skips the callback but shows the prompt below; mode 3 calls the callback
        // and skips the prompt.
        if (type != 1 && submitEvent != null)
        {
            submitEvent(InputField_name.text, InputField_phone.text, InputField_area.text,InputField_detailAddress.text);
        }
        if (type != 3)
        {
            MessageBox.Prompt(L10N.Localize("保存成功"), 3f);
        }
        // The field texts are read above before the panel is destroyed here.
        OnBtn_cancelClick(null);
    }
    private void OnBtn_cancelClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        Destroy(gameObject);
        
    }
    public void SetData(Action<string, string, string,string > _Submit,int _type)
    {
        type = _type;
        submitEvent = _Submit;
        // Only stored non-null values overwrite the fields; missing keys leave the prefab's
        // default text. The cast requires a string value.
        if (DataPool.Instance.clientSetting["receiverAddressName"]!=null)
        {
            InputField_name.text = (string)DataPool.Instance.clientSetting["receiverAddressName"];
        }
        if (DataPool.Instance.clientSetting["receiverAddressPhone"] != null)
        {
            InputField_phone.text = (string)DataPool.Instance.clientSetting["receiverAddressPhone"];
        }
        if (DataPool.Instance.clientSetting["receiverAddressArea"] != null)
        {
            InputField_area.text = (string)DataPool.Instance.clientSetting["receiverAddressArea"];
        }
        if (DataPool.Instance.clientSetting["ReceiverAddressDetailAddress"] != null)
        {
            InputField_detailAddress.text = (string)DataPool.Instance.clientSetting["ReceiverAddressDetailAddress"];
        }
        // Modes other than 1 and 3 keep the labels set in the prefab.
        if (type == 1)
        {
            Btn_cancel.Find("Lbl_text").SetText(L10N.Localize("取消"));
            Btn_saveAndSubmit.Find("Lbl_text").SetText(L10N.Localize("保存"));
        }
        if (type == 3)
        {
            Btn_cancel.Find("Lbl_text").SetText(L10N.Localize("暂不领取"));
            Btn_saveAndSubmit.Find("Lbl_text").SetText(L10N.Localize("立即领取"));
        }
    }
   public static void ShowUI(Action<string, string, string, string >Submit,int type) 
   {
        // SetData relies on the fields assigned in Awake, so it is called from the load callback
        // rather than before the panel exists.
        GUIManager.Instance.LoadChildUI<ReceiverAddressUI>("ReceiverAddressUI", script => {
            script.SetData(Submit,type);
        });

    }
}
