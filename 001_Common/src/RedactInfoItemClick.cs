/*
 * Drives one photo slot in an info-editing grid. ShowUI gives the slot its album texture source
 * and the owning RedactInfoUI. SetData binds an image record, shows the review badges that match
 * its isPass value, and displays its texture, downloading it through PhotoAlbumManager when none
 * is cached. Clicking an empty slot opens the album. Clicking a filled slot passes the record,
 * DeleteRawImage as a callback and the slot's position to the owner. DeleteRawImage resets the
 * slot to its upload state.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RedactInfoItemClick : MonoBehaviour
{
    /// <summary>
    /// Set only by ShowUI; it must be assigned before a filled slot is clicked.
    /// </summary>
    RedactInfoUI redactInfoUI;
    
    PhotoAlbumManager.Img jsonImg;
    PhotoAlbumManager.JSONTexture JsonTexture;
    Transform Img_notpass;
    Transform Img_shenhe;
    RawImage   rawimage;
    Transform mask;
    Transform text;
    Transform Img_waikuang;
    Transform Img_texture;
    Transform Lbl_shangchuan;

    /// <summary>
    /// The values 0, 1 and 2 are compared against the integer isPass field of the image record.
    /// </summary>
    public enum Pass
    {
        NEED_CHECK ,   
        NOT_PASS ,
        CHECK_PASS, 
    }

    void Awake()
    {
        Img_notpass = transform.Find("Img_notpass");
        Img_shenhe = transform.Find("Img_shenhe");
        rawimage = transform.Find("Img_texture/RawImage").GetComponent<RawImage>();
        mask = transform.Find("mask");
        text = transform.Find("Text");
        Img_waikuang = transform.Find("Img_waikuang");
        Img_texture = transform.Find("Img_texture");
        Lbl_shangchuan = transform.Find("mask/Text");
    }
    void OnEnable()
    {
        // Subscribing on enable and unsubscribing on disable keeps a single handler across
        // repeated show and hide.
        gameObject.GetOrAdd<uEventListener>().PointerClicked += OnItemClick;
    }

    void OnDisable()
    {
        gameObject.GetOrAdd<uEventListener>().PointerClicked -= OnItemClick;
    }

    private void OnItemClick(UnityEngine.EventSystems.PointerEventData obj)
    {
        // With no bound image, the click opens the album if a texture source was supplied, and
        // otherwise shows an error prompt.
        if (jsonImg == null)
        {
            if (JsonTexture!=null)
            {
                PhotoAlbumManager.OnOpenXiangCe();
            }
            else
            {
                MessageBox.Prompt(L10N.Localize("系统错误"), 3f);
            }

        }
        else
        {
            redactInfoUI.UplodphotoClick(jsonImg, DeleteRawImage, transform.position);
        }
    }

    public void DeleteRawImage(bool isdelete)
    {
        // The && short-circuits, so jsonImg is read only when isdelete is true. Only approved
        // photos lower the owner's count.
        if (isdelete == true && jsonImg.isPass == (int)Pass.CHECK_PASS)

        {
            redactInfoUI.deletephonenum -= 1;
        }
        Img_shenhe.gameObject.SetActive(false);
        Img_notpass.SetActive(false);
        Img_texture.SetActive(false);
        Lbl_shangchuan.SetActive(true);
        // Clearing the record makes the next click open the album again.
        jsonImg = null;
    }
    public void Instance(Texture texture)
    {
        mask.SetActive(false);
        Img_waikuang.SetActive(false);
        rawimage.rectTransform.localScale = Vector3.one;
        // A null texture shows the placeholder: native size, then scale 0.25 raised 18 units when
        // a Text child exists, or scale 0.6 otherwise.
        if (texture == null)
        {
             rawimage.texture = Resources.Load<Texture2D>("sprite/tulie");
            rawimage.SetNativeSize();

            Img_waikuang.SetActive(true);
            if (text != null)
            {
                text.SetActive(true);
                rawimage.rectTransform.localScale = new Vector3(0.25f, 0.25f, 1);
                rawimage.rectTransform.anchoredPosition = new Vector3(0, 18, 0);
            }
            else
            {
                rawimage.rectTransform.localScale = new Vector3(0.6f, 0.6f, 1);
            }
            Img_texture.SetActive(true);
            return;
        }
        // Fits the real texture into a 114 by 114 area.
        PhotoAlbumManager.Adaptation(rawimage, texture, 114, 114);
        Img_texture.SetActive(true);
    }

    public void SetData(PhotoAlbumManager.Img _jsonImg)
    {
      
            // The mask and frame stay visible and the upload label hidden; a null record returns
            // with this state unchanged.
            mask.SetActive(true);
        Lbl_shangchuan.SetActive(false);
        Img_waikuang.SetActive(true);
        if (_jsonImg == null)
        {
            return;
        }


        if (jsonImg == null)
        {
            jsonImg = _jsonImg;
        }
        else
        {
            // The same id is already displayed, so the mask and frame are hidden without reloading
            // and the badges are left as they are.
            if (_jsonImg.id == jsonImg.id)
            {
                mask.SetActive(false);
                Img_waikuang.SetActive(false);
                return;
            }
            else
            {
                jsonImg = _jsonImg;
            }
        }
         
        Img_shenhe.gameObject.SetActive(_jsonImg.isPass == (int)Pass.NEED_CHECK ? true : false);
        Img_notpass.SetActive(_jsonImg.isPass == (int)Pass.NOT_PASS ? true : false);
        // A cached texture is shown at once. Otherwise Instance runs when the download finishes.
        if (jsonImg.texture != null)
        {
            Instance(jsonImg.texture);
            return;
        }
        PhotoAlbumManager.DownloadTexture(JsonTexture, jsonImg, Instance);
    }

    public void ShowUI(PhotoAlbumManager.JSONTexture _JsonTexture, RedactInfoUI _redactInfoUI)
    {
        JsonTexture = _JsonTexture;
        redactInfoUI = _redactInfoUI;
      
    }
}
