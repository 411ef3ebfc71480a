/*
 * Displays a swipeable photo album with one dot indicator per photo. Photo items in grid and their
 * dots in Comp_dots are created in pairs and linked by a running key. UpdateTexture reconciles the
 * existing items against a new JSONTexture by pruning, trimming or instantiating. SetDate then
 * resets CustomScrollRect, and onCenter moves the shared Img_dot highlight onto the dot of
 * whichever photo is centred.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PersionphotoInfo : MonoBehaviour
{
    Transform RawImageItem, grid, Img_dot, Img_dotitem, Comp_dots,Btn_Closephoto;

    CustomScrollRect customScrollRect;
    PhotoAlbumManager.JSONTexture jsonTexture = new PhotoAlbumManager.JSONTexture();
    bool isInstance = true;
    /// <summary>
    /// TextureObj follows the order of imgs. DotObj is keyed by item key rather than index, so
    /// lookups stay valid after removals.
    /// </summary>
    List<Transform> TextureObj = new List<Transform>();
    Dictionary<int, Transform> DotObj = new Dictionary<int, Transform>();
    /// <summary>
    /// Only ever increases, so a key is never reused after its item is deleted.
    /// </summary>
    int textureNum = 0;
    void Awake()
    {
        RawImageItem = transform.Find("Comp_Texture/RawImageItem");
        grid = transform.Find("Comp_Texture/grid");
        Comp_dots = transform.Find("Comp_Texture/Comp_dots");
        Img_dot = transform.Find("Comp_Texture/Comp_dots/Img_dot");
        Img_dotitem = transform.Find("Comp_Texture/Comp_dots/Img_dotitem");
        Btn_Closephoto = transform.Find("Btn_Closephoto");
        customScrollRect = transform.Find("Comp_Texture").GetComponent<CustomScrollRect>();
        Btn_Closephoto.GetComponent<Button>().onClick.AddListener(OnBtn_ClosephotoClick);
    }

    void OnBtn_ClosephotoClick()
    {
        // Moves the shared highlight back under Comp_dots so it is not left parented to a
        // per-photo dot.
        Img_dot.SetActive(false);
        Img_dot.SetParent(Comp_dots);
        transform.SetActive(false);
    }

    /// <summary>
    /// From index i, removes consecutive items that isDelete reports for imgs[i] and stops at the
    /// first item that is not. The j-- rechecks the item that shifted into slot j. Example: items
    /// [A,B,C] with A and B flagged removes both, then keeps C.
    /// </summary>
    void judgetextureexist(PhotoAlbumManager.JSONTexture _jsonTexture, int i)
    {
        for (int j = i; j < TextureObj.Count; j++)
        {
            PersionalInfoItem item = TextureObj[j].GetComponent<PersionalInfoItem>();
            if (!item.isDelete(_jsonTexture.imgs[i]))
            {
                return;
            }
            item.Delete();
            TextureObj.Remove(TextureObj[j]);
            DotObj[item.key].GetComponent<PersionalInfoItem>().Delete();
            j--;
        }
    }

    public void UpdateTexture(PhotoAlbumManager.JSONTexture _jsonTexture)
    {
        if (jsonTexture.imgs == null)
        {
            jsonTexture.imgs = new List<PhotoAlbumManager.Img>();
        }

        // Pruning runs before jsonTexture is replaced.
        for (int j = 0; j < _jsonTexture.imgs.Count; j++)
        {
            judgetextureexist(_jsonTexture, j);
        }
        jsonTexture = _jsonTexture;
        // Example: 5 items and 3 imgs removes the items at indices 3 and 4. 2 items and 4 imgs
        // instantiates indices 2 and 3.
        if (TextureObj.Count > _jsonTexture.imgs.Count)
        {
            // The loop has no increment because Remove shifts the next item into index i. It ends
            // when the count falls to imgs.Count.
            for (int i = _jsonTexture.imgs.Count; i < TextureObj.Count;)
            {
                PersionalInfoItem item = TextureObj[i].GetComponent<PersionalInfoItem>();
                item.Delete();
                TextureObj.Remove(TextureObj[i]);
                DotObj[item.key].GetComponent<PersionalInfoItem>().Delete();
            }
        }
        else
        {
            for (int i = TextureObj.Count; i < _jsonTexture.imgs.Count; i++)
            {
                InstanceTexture(_jsonTexture, i);
            }
        }
    }

    public void InstanceTexture(PhotoAlbumManager.JSONTexture _jsonTexture, int Count)
    {
        // Clones the template into grid and a dot into Comp_dots, both tied to the current
        // textureNum.
        Transform obj = GameObject.Instantiate(RawImageItem, grid);
        obj.GetOrAdd<PersionalInfoItem>().SetDate(_jsonTexture, Count);
        obj.GetOrAdd<PersionalInfoItem>().key = textureNum;
        TextureObj.Add(obj);


        Transform obj2 = GameObject.Instantiate(Img_dotitem, Comp_dots);

        obj2.GetOrAdd<PersionalInfoItem>();
        obj2.SetActive(true);

        DotObj.Add(textureNum, obj2);

        textureNum++;
    }

    public void SetDate(PhotoAlbumManager.JSONTexture _jsonTexture)
    {

            UpdateTexture(_jsonTexture);
            // UpdateTexture runs first, so maxNum reads the new image count.
            customScrollRect.Start();
            customScrollRect.maxNum = jsonTexture.imgs.Count;
            customScrollRect.CenterChild(0);
            // Set after CenterChild(0); the scroll reports the first item once it has settled.
            customScrollRect.onCenter = OnScrollRectCenter;

    }
    public void OnScrollRectCenter(Transform data)
    {
        // Finds the dot through the centred item's key, then reparents the highlight and zeroes
        // its local position so it sits on that dot.
        Transform Dot = DotObj[data.GetOrAdd<PersionalInfoItem>().key];
        Img_dot.SetParent(Dot);
        Img_dot.GetComponent<RectTransform>().localPosition = Vector3.zero;
        Img_dot.SetActive(true);
    }
}
