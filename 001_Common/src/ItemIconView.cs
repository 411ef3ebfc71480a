/*
 * Shows one item, currency or photo icon on a UI object, either as a RawImage texture fetched
 * through WebAssetManager or as an Image sprite from an atlas or loader. The static factories
 * create an "Icon" child with a RectTransform and size it through Size. They then set Path, a
 * currency or a URL. A Path of the form bundle@name requests the asset bundle, and OnDownload
 * pulls the named texture out of it. lastUrl and webItem track one request and one held asset per
 * view, so a new request cancels the previous one and OnDestroy drops the held reference. Gray
 * display swaps the material on whichever Graphic the object carries.
 */
using UnityEngine;
using UnityEngine.UI;
using PriteNor;

/// <summary>
/// 统一管理iconView
/// </summary>
public class ItemIconView : MonoBehaviour
{
    /// <summary>
    /// Separates the bundle path from the icon name inside Path, e.g. "icons/items@sword" gives
    /// bundle "icons/items" and icon "sword".
    /// </summary>
    private const char splitter = '@';

    public enum IconSize
    {
        Small,
        Medium,
        Large,
        Native,
        ContainerSize,
    }

    ///<summary>
    /// 设置大小
    ///</summary>
    private IconSize size;

    /// <summary>
    /// Setting the size reshapes the RectTransform at once: Small is 50x50 and Medium 100x100.
    /// Large is 150x162 with pivot and both anchors at bottom centre, so it grows upward from the
    /// parent's bottom edge. ContainerSize stretches to fill the parent with zero offsets. Native
    /// changes nothing here; SetIconImage applies the texture's own size after it loads.
    /// </summary>
    private IconSize Size
    {
        get
        {
            return size;
        }
        set
        {
            size = value;

            // The cast needs a RectTransform; CreateIconView adds one before setting Size, and on
            // a plain Transform this would be null.
            var rectTrans = transform as RectTransform;

            switch (value)
            {
                case IconSize.Small:
                    rectTrans.sizeDelta = new Vector2(50f, 50f);
                    break;
                case IconSize.Medium:
                    rectTrans.sizeDelta = new Vector2(100f, 100f);
                    break;
                case IconSize.Large:
                    rectTrans.sizeDelta = new Vector2(150f, 162f);
                    rectTrans.pivot = new Vector2(0.5f, 0.0f);
                    rectTrans.anchorMax = new Vector2(0.5f, 0.0f);
                    rectTrans.anchorMin = new Vector2(0.5f, 0.0f);
                    break;
                case IconSize.ContainerSize:
                    rectTrans.anchorMax = Vector2.one;
                    rectTrans.anchorMin = Vector2.zero;
                    rectTrans.offsetMax = Vector2.zero;
                    rectTrans.offsetMin = Vector2.zero;
                    break;
                default:
                    break;
            }
        }
    }


    bool isGray; // for gray icon


    /// <summary>
    /// Asset currently shown; OnDownload adds a reference to the new one and releases the old one,
    /// and OnDestroy releases it.
    /// </summary>
    PriteNor.WebAssetManager.WebAsset webItem;

    /// <summary>
    /// ab包中icon的路径
    /// </summary>
    string path = string.Empty;

    /// <summary>
    /// icon在ab包中的名字
    /// </summary>
    string iconName = string.Empty;

    /// <summary>
    /// ab的路径名  path
    /// </summary>
    string abPath = string.Empty;

    /// <summary>
    /// Address of the latest request, kept so the next SetPath or SetFullPath can cancel it before
    /// starting another.
    /// </summary>
    string lastUrl = string.Empty;


    /// <summary>
    /// 16.9@路径 @ icon名  到目前都只一样的格式异步读取
    /// </summary>
    /// <value>The path.</value>
    private string Path
    {
        get
        {
            return path;
        }
        set
        {
            // An empty value shows the Resources default icon but leaves path unchanged, so
            // setting the old path again afterwards hits the equality check below and loads
            // nothing.
            if (string.IsNullOrEmpty(value))
            {
                Texture defaultAvatar = Resources.Load<Texture>("sprites/defaultIcon");

                if (!!defaultAvatar)
                {
                    this.iconImage.texture = defaultAvatar;
                }
                return;
            }
            // Repeating the current path does not restart the download.
            if (path == value) return;
            path = value;

            var count = path.LastIndexOf(splitter);

            // Without an '@' the path is stored but no request is made; with several, only the
            // first two pieces are used.
            if (count != -1)
            {
                string[] paths = path.Split(splitter);

                abPath = paths[0];
                iconName = paths[1];

                SetPath(abPath);
            }
        }
    }


    UnityEngine.UI.RawImage iconImage
    {
        get
        {
            // Fetches or adds the RawImage on every access, so merely reading it also creates it.
            return transform.GetOrAdd<UnityEngine.UI.RawImage>();
        }
    }

    Image currencyIconImage
    {
        get
        {
            // Adds the Image when absent; uGUI allows one Graphic per GameObject, which is why
            // RemoveRawImage and RemoveImage clear the other graphic before one is used.
            var img = transform.GetOrAdd<Image>();
            img.preserveAspect = true;
            return img;
        }
    }


    /// <summary>
    /// 设置货币Icon
    /// </summary>
    /// <returns>The currency icon.</returns>
    /// <param name="currency">Currency.</param>
    public void SetCurrencyIcon(CurrencyType currency)
    {
        // Clears any texture graphic first; for None or an unlisted currency no sprite is set by
        // this call.
        RemoveRawImage();
        switch (currency)
        {
            case CurrencyType.None:
                break;
            case CurrencyType.Coin:
                currencyIconImage.sprite = AtlasCollection.FindSprite("jinbiS");
                break;
            case CurrencyType.Gem:
                currencyIconImage.sprite = AtlasCollection.FindSprite("baoshiS");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// ab包里的显示资源
    /// </summary>
    /// <returns>The icon view.</returns>
    /// <param name="parent">Parent.</param>
    /// <param name="path">Path.</param>
    /// <param name="size">Size.</param>
    public static ItemIconView CreateIconView(Transform parent, string path, IconSize size)
    {
        var view = CreateIconView(parent, size);
        // The download starts here and the texture arrives later in OnDownload.
        view.Path = path;
        return view;
    }

    /// <summary>
    /// 获取或创建icon显示
    /// </summary>
    /// <returns>The or create icon view.</returns>
    /// <param name="parent">Parent.</param>
    /// <param name="path">Path.</param>
    /// <param name="size">Size.</param>
    public static ItemIconView GetOrCreateIconView(Transform parent, string path, IconSize size)
    {
        // Searches inactive children as well; only the first view found is removed.
        var view = parent.GetComponentInChildren<ItemIconView>(true);

        if (!!view)
        {
            // Detached before the deferred Destroy, so the old view no longer sits under the
            // parent when the new one is created in the same frame.
            view.transform.SetParent(null, false);
            Object.Destroy(view.gameObject);
            view = null;
        }

        // Since any view found was destroyed and set to null above, a new view is created here
        // each time.
        if (view == null)
        {
            view = CreateIconView(parent, path, size);
        }
        else
        {
            view.Path = path;
            view.Size = size;
        }

        return view;
    }

    public static ItemIconView GetOrCreateCurrencyView(Transform parent, CurrencyType currency, IconSize size)
    {
        // Same replace-and-recreate steps as GetOrCreateIconView, followed by the currency sprite.
        var view = parent.GetComponentInChildren<ItemIconView>(true);

        if (!!view)
        {
            view.transform.SetParent(null, false);
            Object.Destroy(view.gameObject);
            view = null;
        }

        if (view == null)
        {
            view = CreateIconView(parent, size);
            view.SetCurrencyIcon(currency);
        }
        else
        {
            view.SetCurrencyIcon(currency);
        }

        return view;
    }

    /// <summary>
    /// Pathless overload used by GetOrCreatePhotoView; it only creates and sizes the view.
    /// </summary>
    private static ItemIconView GetOrCreateIconView(Transform parent, IconSize size)
    {
        var view = parent.GetComponentInChildren<ItemIconView>(true);

        if (!!view)
        {
            view.transform.SetParent(null, false);
            Object.Destroy(view.gameObject);
            view = null;
        }

        if (view == null)
        {
            view = CreateIconView(parent, size);
        }
        else
        {
            view.Size = size;
        }

        return view;
    }

    //--- 获取图像图层
    public static ItemIconView GetOrCreatePhotoView(Transform parent, string photoURL)
    {
        // Medium gives a 100x100 box; the photo is fetched as a Texture from the full URL, not
        // through an asset bundle.
        ItemIconView view = GetOrCreateIconView(parent, ItemIconView.IconSize.Medium);

        view.SetFullPath(photoURL);

        return view;
    }

    //--- 获取PNG图像显示层
    public static ItemIconView CreatePNGView(Transform parent, string relativePath, IconSize size)
    {
        var view = CreateIconView(parent, size);
        view.Path = relativePath;
        return view;
    }

    /// <summary>
    /// 在建好的Obj上创建用于显示png区域
    /// </summary>
    /// <param name="target"></param>
    /// <param name="relativePath"></param>
    /// <returns></returns>
    public static ItemIconView CreatePNGViewToTarget(Transform target, string relativePath)
    {
        // Adding a RectTransform to an object with a plain Transform replaces it, so the view's
        // RawImage can lay out on the target.
        if (target.gameObject.GetComponent<RectTransform>() == null)
        {
            target.gameObject.AddComponent<RectTransform>();
        }

        // The view goes on the target itself rather than a new child, and Size is not set, so the
        // target's existing rect is kept.
        ItemIconView view = target.gameObject.GetOrAdd<ItemIconView>();
        view.Path = relativePath;

        return view;
    }


    public static ItemIconView CreateItemIconView(Transform parent, string itemCode, IconSize size)
    {
        //特殊，暂时单独配置特殊处理
        switch (itemCode)
        {
            // Item codes "-1" and "-2" show the gold and diamond sprites instead of going through
            // the item config.
            case "-1":
                return CreateIconViewGold(parent, size);
            case "-2":
                return CreateIconViewRedZuanShi(parent, size);
            default:
                break;
        }

        var view = CreateIconView(parent, size);

        // Any other code is looked up in the item config, and its icon string is used as a
        // bundle@name Path.
        view.Path = ConfigManager.ItemConfig.GetItemInfo(itemCode).icon;

        return view;
    }


    //创建钻石Icon
    public static ItemIconView CreateIconViewRedZuanShi(Transform parent, IconSize size)
    {
        var view = CreateIconView(parent, size);
        // Unlike SetCurrencyIcon, this loads the sprite through ObjectManager rather than
        // AtlasCollection, and removes no RawImage first.
        view.currencyIconImage.sprite = ObjectManager.Load<Sprite>("baoshiS");
        return view;
    }

    //创建金钱Icon
    public static ItemIconView CreateIconViewGold(Transform parent, IconSize size)
    {
        var view = CreateIconView(parent, size);
        view.currencyIconImage.sprite = ObjectManager.Load<Sprite>("jinbiS");
        return view;
    }

    static ItemIconView CreateIconView(Transform parent, IconSize size)
    {
        // Parenting with worldPositionStays false keeps local position, rotation and scale at
        // their defaults under the parent.
        var go = new GameObject("Icon");
        go.AddComponent<RectTransform>();

        // Set the parent
        go.transform.SetParent(parent, false);

        // Add controller
        var view = go.AddComponent<ItemIconView>();

        // Change its size
        view.Size = size;
        return view;
    }
    ///--------------------以上关于UI功能属性代码，-----------------------------------------
    ///--------------------资源映射操作代码--------------------以下---------------------------------

    #region Async Functions    
    //ab path short
    void SetPath(string relativePath)
    {
        // An Image left from a currency icon is removed so the downloaded texture can use a
        // RawImage.
        RemoveImage();

        // Cancelling the old request keeps an earlier, slower download from arriving after this
        // one and replacing the newer icon.
        WebAssetManager.Instance.CancelRequest(lastUrl, OnDownload, null);

        lastUrl = relativePath;

        // The whole bundle is requested; iconName picks the texture out of it in OnDownload.
        WebAssetManager.RequestWebAsset(lastUrl, typeof(AssetBundle), OnDownload);
    }

    /// <summary>
    /// 设置URL 加载图片
    /// </summary>
    /// <returns>The full path.</returns>
    /// <param name="absURL">Absolute URL.</param>
    void SetFullPath(string absURL)
    {
        RemoveImage();

        WebAssetManager.Instance.CancelRequest(lastUrl, OnDownload, null);

        lastUrl = absURL;

        // Requested as a Texture, so OnDownload uses the asset directly.
        WebAssetManager.RequestWebAsset(lastUrl, typeof(Texture), OnDownload);
    }
    #endregion

    #region callback function
    void OnDownload(bool succeed, PriteNor.WebAssetManager.WebAsset item)
    {
        // Unity's overloaded equality makes a destroyed component compare equal to null, so a
        // download finishing after the view is gone is ignored.
        if (this == null) return;

        // On failure nothing changes and the previously held asset stays referenced.
        if (succeed)
        {
            // The old asset is released before the new one gains a reference, so each view holds
            // at most one.
            if (webItem != null)
            {
                webItem.Release();
            }

            webItem = item;
            webItem.AddRef();

            RemoveImage();

            if (!!item.Asset)
            {
                // A bundle result yields its texture named iconName; a texture result from
                // SetFullPath is used as is. If the bundle has no such texture, null is assigned.
                Texture texture = item.Asset is AssetBundle ? (item.Asset as AssetBundle).LoadAsset<Texture>(iconName) : item.Asset as Texture;

                SetIconImage(texture);
            }
            else
            {
                // An empty asset removes the RawImage entirely.
                RemoveRawImage();
            }
        }
    }

    void SetIconImage(Texture texture)
    {
        iconImage.texture = texture;

        if (iconImage.texture != null)
        {
            // Clamp stops edge pixels from sampling the opposite side when the texture is scaled.
            iconImage.texture.wrapMode = TextureWrapMode.Clamp;
        }

        iconImage.enabled = true;
        // Fades alpha to full over 0.2 seconds, ignoring time scale.
        iconImage.CrossFadeAlpha(1.0f, 0.2f, true);

        if (Size == IconSize.Native)
        {
            iconImage.SetNativeSize();
        }

        // Reapplies the gray state to the graphic just filled.
        SetGray(IsGray);
    }

    #endregion

    #region Cleanup

    /// <summary>
    /// Raises the destroy event.
    /// </summary>
    void OnDestroy()
    {
        //取消
        if (webItem != null)
        {
            // Balances the AddRef taken in OnDownload.
            webItem.Release();
            webItem = null;
        }
    }

    void RemoveRawImage()
    {
        var image = transform.GetComponent<RawImage>();

        if (!!image)
        {
            Object.Destroy(image);
        }
    }

    void RemoveImage()
    {
        var image = transform.GetComponent<Image>();

        if (!!image)
        {
            Object.Destroy(image);
        }
    }

    #endregion
    #region Gray
    /// <summary>
    /// 是否将图片显示变灰
    /// </summary>
    /// <returns></returns>
    public bool IsGray
    {
        get
        {
            return isGray;
        }
        internal set
        {
            // Setting the same value skips re-applying the material.
            if (isGray == value) return;
            isGray = value;
            SetGray(isGray);
        }
    }


    /// <summary>
    /// Shared by every view and built on first use.
    /// </summary>
    static Material grayMaterial = default(Material);

    /// <summary>
    /// 变灰Shader
    /// </summary>
    public static Material GrayMaterial
    {
        get
        {
            if (grayMaterial == null)
            {
                // Created once and reused, so any change to this material shows on all gray icons.
                grayMaterial = new Material(Shader.Find("NorbeRio/UI/Gray"));
            }
            return grayMaterial;
        }
    }

    void SetGray(bool isGray)
    {
        //灰色化
        var graphic = transform.GetComponent<UnityEngine.UI.Graphic>();
        // Works on whichever Graphic is present, RawImage or Image; a null material restores that
        // graphic's default.
        if (!!graphic)
        {
            if (isGray)
            {
                graphic.material = GrayMaterial;
            }
            else
            {
                graphic.material = null;
            }
        }
    }
    #endregion
}
