/*
 * Describes one wearable character piece, with its category, gender, draw depth and asset bundle,
 * and manages that bundle's loaded assets. isReadyToUse starts a bundle request the first time
 * objects is empty, and the request callback fills objects. AddRef and Release count users. The
 * last Release destroys the assets and clears the request flag, so a later isReadyToUse loads them
 * again.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using PriteNor;

public class CharacterElement {
	//用来判断该对象是哪个性别的,男性,女性,都适用
	public enum CharacterGender {
		Female, //女性
		Male, //男性
		Both //两者皆可
	}
    //道具类别
	public enum ElementCategory {
		INVALID = 0,
		RAHMEN = 1, //边框
		FEATURE = 10, //脸型
		EYE = 20, //眼睛
		FACE_BELOW = 30, //下层脸裤
		FACE_UP = 40, //上半脸裤
		FACE_MIDDLE = 50, //中层脸裤
		HAIR = 60, //头发(包括发型位置的头饰)
		EAR = 70, //耳朵
		HAIR_1_ORNAMENT = 80, //第一层头饰
		HAIR_2_ORNAMENT = 90, //第二层头饰
		COVERAGE = 100, //兼容性(遮挡检测)
		SUIT = 1000
	}

	public int id = 0;
	public CharacterGender gender = CharacterGender.Both;
	public ElementCategory category;
	public List<ElementCategory> hideCategorys = new List<ElementCategory>();

	public string bundleName;
	public string materialName;
	public string sitEffectName; //坐下时的特效

	public string name {
		get {
			return bundleName;
		}
	}

	public Vector2 imagePos = Vector2.zero;
	public int addDepth = 0;
	/// <summary>
	/// Category value plus addDepth, e.g. EYE (20) with addDepth 3 gives 23.
	/// </summary>
	public int categoryDepth {
		get {
			return (int)category + addDepth;
		}
	}
	/// <summary>
	/// Both ornament layers share hairOrnament; INVALID, COVERAGE and SUIT give None.
	/// </summary>
	public CategoryLabel categoryLabel {
		get {
			if(category == CharacterElement.ElementCategory.EAR) {
				return CategoryLabel.ear;//耳朵
			}
			if(category == CharacterElement.ElementCategory.EYE) {
				return CategoryLabel.eye;//眼睛
			}
			if(category == CharacterElement.ElementCategory.FACE_BELOW) {
				return CategoryLabel.faceBelow;//下层脸裤
			}
			if(category == CharacterElement.ElementCategory.FACE_MIDDLE) {
				return CategoryLabel.faceMiddle;//中层脸裤
			}
			if(category == CharacterElement.ElementCategory.FACE_UP) {
				return CategoryLabel.faceUp;//上层脸裤
			}
			if(category == CharacterElement.ElementCategory.FEATURE) {
				return CategoryLabel.face;//脸型
			}
			if(category == CharacterElement.ElementCategory.HAIR) {
				return CategoryLabel.hair; //头发
			}
			if(category == CharacterElement.ElementCategory.RAHMEN) {
				return CategoryLabel.rahmen;//边框
			}
			if(category == CharacterElement.ElementCategory.HAIR_1_ORNAMENT               //第一层头饰
				|| category == CharacterElement.ElementCategory.HAIR_2_ORNAMENT) {        //第二层头饰
				return CategoryLabel.hairOrnament;
			}
			return CategoryLabel.None;
		}
	}

	/// <summary>
	/// Face shape, hair and frame can't be removed; every other category can.
	/// </summary>
	public bool CanTakeOff {
		get {
			return category != ElementCategory.FEATURE 
				&& category != ElementCategory.HAIR
				&& category != ElementCategory.RAHMEN;
		}
	}

	[NonSerialized]
	private bool isRequest = false;
	private int refCount;

	public static bool isRequestDependence = false;
    public static UnityEngine.Object[] dependency;
	public UnityEngine.Object[] objects;

	/// <summary>
	/// 判断是否可以使用
	/// </summary>
	/// <returns></returns>
	public bool isReadyToUse() {
		if(objects == null && !isRequest) {
			RequestBundle();
		}
		return objects != null;
	}

	public void AddRef()
	{
		refCount++;
	}

	public void Release()
	{
		refCount--;
		// At zero or below the assets are unloaded and the count is reset to 0, so extra Release
		// calls leave it at 0.
		if (refCount <= 0)
		{
			if(objects != null)
			{
				foreach(var obj in objects)
				{
					if(!obj)
					{
						continue;
					}
					// allowDestroyingAssets is true because these are assets loaded from a bundle.
					GameObject.DestroyImmediate(obj, true);
				}
			}

			objects = null;
			refCount = 0;
			isRequest = false;
		}
	}


	public string url {
		get {
			// "hats/cap@red" gives "hats/cap"; with no '@', or one at index 0, the whole name is
			// returned.
			int pos = bundleName.LastIndexOf('@');
			if(pos > 0) {
				return bundleName.Substring(0, pos);
			} else {
				return bundleName;
			}
		}
	}

	public string prefabName {
		get {
			// "hats/cap@red" gives "red"; with no '@' LastIndexOf is -1 and the whole name is
			// returned.
			return bundleName.Substring(bundleName.LastIndexOf('@') + 1);
		}
	}

	public void RequestBundle() {
		if(objects != null) {
			return;
		}
		WebAssetManager.RequestWebAsset(url, typeof(AssetBundle), delegate (bool arg1, WebAssetManager.WebAsset arg2) {
			if(arg1) {
                objects = (arg2.Asset as AssetBundle).LoadAllAssets();
			} else {
				Debug.LogWarning("资源出错:" + url);
			}
		}, null);
		isRequest = true; ;
	}
}
