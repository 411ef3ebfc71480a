/*
 * Fills one help-list row. Awake finds the head and content labels, and either setter writes the
 * entry's head and content text into them, so the setters need Awake to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class DrupalItemClick : MonoBehaviour {

    private Transform Lbl_head;
    private Transform Lbl_content;
    public void Awake()
    {
        Lbl_head = transform.Find("head");
        Lbl_content = transform.Find("content");
    }
    public void SethowData(SystemSettingConfig.HowToPlayConfig.HowDate howData)
    {
        Lbl_head.SetText(howData.head);
        Lbl_content.SetText(howData.content);
    }

    public void SetdrupalData(SystemSettingConfig.DrupalConfig.drupalDate howData)
    {
        Lbl_head.SetText(howData.head);
        Lbl_content.SetText(howData.content);
    }
}
