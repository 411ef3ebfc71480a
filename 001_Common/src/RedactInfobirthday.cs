/*
 * Drives a birthday picker made of three scrolling lists for year, month and day. SetDate must be
 * called first: it stores the owning RedactInfoUI, parses the current birthday text into year,
 * month and day, fills the year and month lists and centers them. Scrolling year or month calls
 * Setday, which grows or shrinks the day list to fit that month. Scrolling any list writes the
 * chosen number back into the matching field. Confirming writes the three fields to the owner's
 * birthday label in the dotted form GetTime reads, then hides the picker.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RedactInfobirthday : MonoBehaviour
{
    private RedactInfoUI redactInfoUI;
    private Transform Btn_cancelbirthday;
    private Transform Btn_accomplish;
    private Transform Lbl_item;
    private Transform Listyear;
    private Transform Listmonth;
    private Transform Listday;
    /// <summary>
    /// Defaults kept when SetDate gets an empty birthday; 2000 centers the year list on index 29.
    /// </summary>
    private int year = 2000, month = 6, day = 6;
    private CustomScrollRect customScrollyear;
    private CustomScrollRect customScrollmonth;
    private CustomScrollRect customScrollday;
    private int maxday = 0;
    // Use this for initialization
    void Awake()
    {
        Btn_cancelbirthday = transform.Find("Btn_cancelbirthday");
        Btn_accomplish = transform.Find("Btn_accomplish");
        Lbl_item = transform.Find("Lbl_item");
        Listyear = transform.Find("ListView_birthday/ListView_year/year");
        Listmonth = transform.Find("ListView_birthday/ListView_month/month");
        Listday = transform.Find("ListView_birthday/ListView_day/day");
        customScrollyear = transform.Find("ListView_birthday/ListView_year").GetComponent<CustomScrollRect>();
        customScrollmonth = transform.Find("ListView_birthday/ListView_month").GetComponent<CustomScrollRect>();
        customScrollday = transform.Find("ListView_birthday/ListView_day").GetComponent<CustomScrollRect>();
        Btn_cancelbirthday.GetComponent<Button>().onClick.AddListener(OnBtn_cancelbirthdayClick);
        Btn_accomplish.GetComponent<Button>().onClick.AddListener(OnBtn_accomplishClick);
    }
     
    /// <summary>
    /// 创建item
    /// </summary>
    private void CreateItem(Transform parent, int time)
    {
        // Lbl_item is a hidden template cloned under the list. The label text depends on the
        // list's name, so the lists must stay named year, month and day, or the clone keeps the
        // template's text.
        Transform item = Instantiate(Lbl_item, parent) as Transform;
        Text txt = item.GetChild(0).GetComponent<Text>();
        switch (parent.name)
        {
            case "year":
                txt.text = time + "年";
                break;
            case "month":
                txt.text = time + "月";
                break;
            case "day":
                txt.text = time + "日";
                break;
        }
        item.SetActive(true);
    }
    /// <summary>
    /// 完成
    /// </summary>
    private void OnBtn_accomplishClick()
    {
        // Builds the same year.month.day form that GetTime splits, e.g. 1995.3.14.
        redactInfoUI.Lbl_birthday.text = year + "." + month + "." + day;
        redactInfoUI.SetMaterial(true);
        OnBtn_cancelbirthdayClick();
    }
    /// <summary>
    /// 取消
    /// </summary>
    private void OnBtn_cancelbirthdayClick()
    {
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// 设置天数
    /// </summary>
    private void Setday()
    {
        int dayNum = Listday.childCount;//day的数量
        if (month == 2)
        {
            // Gregorian leap rule: 2016 gives 29, 2017 gives 28, and 2000 gives 29 because it
            // divides by 400.
            if (year % 4 == 0 && year % 100 != 0 || year % 400 == 0)
            {
                maxday = 29;
            }
            else
            {
                maxday = 28;
            }
        }
        else if (month == 1 || month == 3 || month == 5 || month == 7 || month == 8 || month == 10 || month == 12)
        {
            maxday = 31;
        }
        else
        {
            maxday = 30;
        }
        // When the list already has the right count, the method returns before re-centering or
        // re-attaching the callback.
        if (dayNum == maxday)
        {
            return;
        }
        else if (dayNum < maxday)
        {
            for (int i = dayNum; i < maxday; i++)
            {
                CreateItem(Listday, 1 + i);
            }
        }
        else
        {
            for (int i = 0; i < dayNum - maxday; i++)
            {
                // Each pass detaches the child at index maxday so the next extra item moves into
                // that index at once. Destroy takes effect later, so without SetParent(null) the
                // indices would not shift inside this loop. E.g. 31 items and maxday 30 removes
                // only the 31st.
                Transform oldchild = Listday.GetChild(maxday);
                oldchild.SetParent(null);
                Destroy(oldchild.gameObject);
            }
        }
        customScrollday.Start();
        customScrollday.maxNum = maxday;
        customScrollday.onCenter = OnScrollRectday;
        // The stored day is not changed here; day 31 after switching to April centers on index 29,
        // the 30th item.
        if (day > maxday)
        {
            customScrollday.CenterChild(maxday - 1);
        }
        else
        {
            customScrollday.CenterChild(day - 1);
        }
    }
    /// <summary>
    /// 日滚动事件
    /// </summary>
    /// <param name="obj"></param>
    private void OnScrollRectday(Transform obj)
    {
        string name = obj.GetChild(0).GetComponent<Text>().text;//获取选中的对象名称
        // Drops the last character, the unit that CreateItem appended, so the label for day 14
        // parses to 14.
        day = int.Parse(name.Substring(0, name.Length - 1));
    }
    /// <summary>
    /// 月滚动事件
    /// </summary>
    /// <param name="obj"></param>
    private void OnScrollRectmonth(Transform obj)
    {
        string name = obj.GetChild(0).GetComponent<Text>().text;//获取选中的对象名称
        month = int.Parse(name.Substring(0, name.Length - 1));
        Setday();
    }
    /// <summary>
    /// 年滚动事件
    /// </summary>
    /// <param name="obj"></param>
    private void OnScrollRectyear(Transform obj)
    {
        string name = obj.GetChild(0).GetComponent<Text>().text;//获取选中的对象名称
        year = int.Parse(name.Substring(0, name.Length - 1));
        Setday();
    }
    /// <summary>
    /// 设置日期值
    /// </summary>
    private void Setbirthday()
    {
        if (Listyear.childCount == 0)
        {
            // Builds 48 years, 1971 to 2018, only once, and the list is reused on later openings.
            // The index is year - 1971, e.g. 2000 gives 29.
            for (int i = 0; i < 48; i++)
            {
                CreateItem(Listyear, 1971+i);
            }
        }
        customScrollyear.Start();
        customScrollyear.maxNum = 48;
        customScrollyear.CenterChild(year - 1971);
        customScrollyear.onCenter = OnScrollRectyear;
        if (Listmonth.childCount == 0)
        {
            for (int i = 0; i < 12; i++)
            {
                CreateItem(Listmonth, 1+i);
            }
        }
        customScrollmonth.Start();
        customScrollmonth.maxNum = 12;
        customScrollmonth.CenterChild(month - 1);
        customScrollmonth.onCenter = OnScrollRectmonth;
    }
    /// <summary>
    /// 解析日期
    /// </summary>
    /// <param name="birthday"></param>
    private void GetTime(string birthday)
    {
        // An empty string keeps the current fields; a null string passes this check and reaches
        // Split.
        if (birthday == string.Empty)
        {
            return;
        }
        // Expects three dot-separated integers, e.g. 1995.3.14 gives 1995, 3 and 14; other input
        // makes the indexing or int.Parse throw.
        string[] str = birthday.Split('.');
        year = int.Parse(str[0]);
        month = int.Parse(str[1]);
        day = int.Parse(str[2]);
    }
    /// <summary>
    /// 设置日期
    /// </summary>
    /// <param name="_birthday"></param>
    public void SetDate(RedactInfoUI _redactInfoUI,string _birthday)
    {
        redactInfoUI = _redactInfoUI;
        GetTime(_birthday);
        Setbirthday();
    }
  
   
}
