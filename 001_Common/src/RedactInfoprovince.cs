/*
 * Drives a two-level province and city picker backed by the province list from
 * ConfigManager.CityConfig. SetDate stores the owning RedactInfoUI and calls SetSite. SetSite
 * finds the indices of the current province and city by partial name match, builds the province
 * list once and centers it. Each time a province is centered, SetCity rebuilds the city list for
 * it and re-centers it; centering a city only records its name. Confirming copies the chosen
 * province name to the owner's province field and the city name to its province label, then hides
 * the picker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class RedactInfoprovince : MonoBehaviour
{
    private RedactInfoUI redactInfoUI;
    private Transform Btn_cancelprovince;
    private Transform Btn_accomplish;
    private Transform Lbl_item;
    private Transform Listprovince;
    private Transform Listcity;
    private string SiteName;//省
    private string CityName;//市
    private int siteNum,cityNum;
    private CustomScrollRect customScrollprovince;//省
    private CustomScrollRect customScrollcity;//市
    private List<CityConfig.Province> province;
    /// <summary>
    /// Name matching and label shortening both cut names to this many characters.
    /// </summary>
    private readonly int MaxNameLength = 6;//名称的最大长度
	void Awake()
	{
        Btn_cancelprovince = transform.Find("Btn_cancelprovince");
        Btn_accomplish = transform.Find("Btn_accomplish");
        Lbl_item = transform.Find("Lbl_item");
        Listprovince = transform.Find("ListView_site/ListView_province/site");
        Listcity = transform.Find("ListView_site/ListView_city/citys");
        customScrollprovince = transform.Find("ListView_site/ListView_province").GetComponent<CustomScrollRect>();
        customScrollcity = transform.Find("ListView_site/ListView_city").GetComponent<CustomScrollRect>();

        Btn_cancelprovince.GetOrAdd<uEventListener>().PointerClicked += OnBtn_cancelprovinceClick;
        Btn_accomplish.GetOrAdd<uEventListener>().PointerClicked += OnBtn_accomplishClick;
    }
    /// <summary>
    /// 完成
    /// </summary>
    void OnBtn_accomplishClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // SiteName and CityName are set only by the onCenter callbacks and hold the items' full
        // names.
        redactInfoUI.province = SiteName;
        redactInfoUI.Lbl_province.text = CityName;
        redactInfoUI.SetMaterial(true);
        base.transform.SetActive(false);
    }
    /// <summary>
    /// 取消
    /// </summary>
    void OnBtn_cancelprovinceClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        base.transform.SetActive(false);
    }
    private int GetNum(string sitename, string cityname)
    {
        // Gives index 0 for a null or empty name or when nothing matches, so the first entry is
        // the fallback.
        if (string.IsNullOrEmpty(sitename))
            return 0;

        // The name is cut to 6 characters and then matched with Contains, so the first province
        // containing those characters wins; a 9-character name matches on its first 6.
        if (sitename.Length > MaxNameLength)
            sitename = sitename.Substring(0, MaxNameLength);

        for (var i = 0; i < province.Count; i++)
        {
            if (province[i].name.Contains(sitename))
            {
                // With a city name, the result is the city's index inside the matched province,
                // not the province index.
                if (cityname != null)
                {
                    return GetCityNum(i,cityname);
                }
                else
                {
                    return i;
                }
            }
        }

        return 0;
    }
    private int GetCityNum(int num ,string cityname)
    {
        if (cityname.Length > MaxNameLength)
            cityname = cityname.Substring(0, MaxNameLength);

        var city = province[num].citys;
        for (var i = 0; i < city.Count; i++)
        {
            if (city[i].name.Contains(cityname))
                return i;
        }

        return 0;
    }

    private void SetSite(string _city,string _site)
    {
        province = ConfigManager.CityConfig.GetProvince();
        siteNum = GetNum(_site, null);
        cityNum = GetNum(_site, _city);
        if (Listprovince.childCount == 0)
        {
            for (int i = 0; i < province.Count; i++)
            {
                CreateItem(province[i].name,Listprovince);
            }
        }
        customScrollprovince.Start();
        customScrollprovince.maxNum = province.Count;
        customScrollprovince.CenterChild(siteNum);
        customScrollprovince.onCenter = OnScrollRectSite;
    }

    private void SetCity(string city)
    { 
        // Removes every old city. Each child is detached before Destroy so childCount drops at
        // once and the loop ends.
        while (Listcity.childCount > 0)
        {
            Transform oldchild = Listcity.GetChild(0);
            oldchild.SetParent(null);
            Destroy(oldchild.gameObject);
        }
        // The province is looked up again from the item's name, the province's full name.
        siteNum = GetNum(city, null);
        var citys = province[siteNum].citys;
        for (int j = 0; j < citys.Count; j++)
        {
            CreateItem(citys[j].name,Listcity);
        }
        customScrollcity.Start();
        customScrollcity.maxNum = citys.Count;
        // The upper bound is citys.Count - 1, the last city index.
        cityNum = Mathf.Clamp(cityNum, 0, citys.Count - 1);
        customScrollcity.CenterChild(cityNum);
        customScrollcity.onCenter = OnScrollRectCity;
    }
    /// <summary>
    /// 省滚动事件
    /// </summary>
    /// <param name="obj"></param>
    private void OnScrollRectSite(Transform obj)
    {
        // obj.name is the full name that CreateItem stored, not the shortened label.
        string name = obj.name;//获取选中的对象名称
        SiteName = name;
        SetCity(name);
    }
    /// <summary>
    /// 市滚动事件
    /// </summary>
    /// <param name="obj"></param>
    private void OnScrollRectCity(Transform obj)
    {
        string name = obj.name;//获取选中的对象名称
        CityName = name;
    }

    private void CreateItem(string name,Transform parent)
    {
        Transform item = Instantiate(Lbl_item, parent) as Transform;
        item.name = name;
        // Names over 6 characters show their first 6 followed by "..."; the object name keeps the
        // full text for the scroll callbacks and for GetNum.
        var showname = name.Length > MaxNameLength ? name.Substring(0, MaxNameLength) + "..." : name;
        item.GetChild(0).SetText(showname);
        item.SetActive(true);
    }
    public void SetDate(RedactInfoUI _redactInfoUI,string _city,string _site)
    {
        redactInfoUI = _redactInfoUI;
        SetSite(_city, _site);
    }
   
}
