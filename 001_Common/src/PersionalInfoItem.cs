/*
 * Displays one photo from a PhotoAlbumManager image set in a list cell. SetDate picks the image by
 * index, shows the cell and loads its texture, either reusing one already stored on the image or
 * downloading it with TextureUpload as the callback. TextureUpload sizes the picture, or falls
 * back to a placeholder sprite when no texture arrives. Whether a Text child exists decides
 * between the large layout and the thumbnail layout.
 */
using UnityEngine;
using UnityEngine.UI;

public class PersionalInfoItem : MonoBehaviour
{

    private PhotoAlbumManager.JSONTexture jsonTexture;
    public PhotoAlbumManager.Img Img;
    public int key;
    Transform mask;
    Transform RawImg;
    Transform text;

    RawImage rawimage;
    Transform Img_waikuang;

    void Awake()
    {
        mask = transform.Find("mask");
        RawImg = transform.Find("RawImage");
        text = transform.Find("Text");
        Img_waikuang = transform.Find("Img_waikuang");
    }
    private void UploadTexture()
    {
        if (jsonTexture == null)
        {
            return;
        }
        // Looked up here because TextureUpload, whether called directly or from the download
        // callback, writes to rawimage without fetching it itself.
        rawimage = RawImg.GetComponent<RawImage>();

        if (Img.texture != null)
        {
            TextureUpload(Img.texture);
            return;
        }
        PhotoAlbumManager.DownloadTexture(jsonTexture, Img, TextureUpload);
    }


    public void SetDate(PhotoAlbumManager.JSONTexture _jsonTexture, int _Count)
    {
        jsonTexture = _jsonTexture;
        Img = jsonTexture.imgs[_Count];
        gameObject.SetActive(true);
        UploadTexture();
    }

    private void TextureUpload(Texture _texture)
    {
        mask.SetActive(false);
        rawimage.rectTransform.localScale = Vector3.one;

        // A null texture shows a placeholder at native size: the large layout reveals the text and
        // lifts the image 100 units, while the thumbnail layout shrinks it to 60 percent.
        if (_texture == null)
        {
            rawimage.texture = Resources.Load<Texture2D>("sprite/tulie");
            rawimage.SetNativeSize();
            Img_waikuang.SetActive(true);
           
            if (text != null) {

                text.SetActive(true);
                rawimage.rectTransform.anchoredPosition = new Vector3(0, 100, 0);
            } else
            {
                rawimage.rectTransform.localScale = new Vector3(0.6f, 0.6f, 1.0f);
            }
            RawImg.transform.SetActive(true);
            return;
        }

        if (text != null)
        {
            PhotoAlbumManager.Adaptation(rawimage, _texture, 565, 1006);
        }
        else
        {
            PhotoAlbumManager.Adaptation(rawimage, _texture, 114, 114);
        }

        rawimage.texture = _texture;
        RawImg.transform.SetActive(true);
    }

    /// <summary>
    /// 是否满足删除条件
    /// </summary>
    /// <returns>true删除</returns>
    public bool isDelete(PhotoAlbumManager.Img _Img)
    {
        if (Img.id != _Img.id)
        {
            return true;
        }
        return false;
    }

    public void Delete()
    {
        // Unparenting first removes the cell from its parent at once, since Destroy only takes
        // effect later in the frame.
        transform.SetParent(null);
        Destroy(gameObject);
    }
}
