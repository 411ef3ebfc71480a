/*
 * Keyboard test hooks: S rebuilds the input field's layout, D saves a screenshot as a JPEG file,
 * and G logs whether the current platform's product code is null, ignoring any exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Test4类
/// </summary>
public class Test4 : MonoBehaviour
{
    public InputField inputField;


    void Start()
    {
    }


    void Update()
    {
        if (Input.GetKeyDown(KeyCode.S))
        {
            inputField.Rebuild(CanvasUpdate.Layout);
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            GetPrintscreen(null);
        }
        if (Input.GetKeyDown(KeyCode.G))
        {
            try
            {
                UnityEngine.Debug.Log(PlatformManager.Current.ProductCode == null ? "1" : "2");
            }
            catch 
            {
            }
        }
    }
    /// <summary>
    /// 获取屏幕截图
    /// </summary>
    public void GetPrintscreen(Action<Texture, byte[]> loadTecture)
    {
        StartCoroutine(getScreenTexture(loadTecture));
    }

    private IEnumerator getScreenTexture(Action<Texture, byte[]> loadTecture)
    {
        // ReadPixels needs the frame's rendering to be finished, so the capture waits for the end
        // of the frame.
        yield return new WaitForEndOfFrame();
        var texture = new Texture2D((int)422, (int)758, TextureFormat.RGB24, false);
        // Copies a fixed 422 by 758 pixel region starting at the bottom-left corner of the screen.
        texture.ReadPixels(new Rect(0, 0, 422, 758), 0, 0);
        texture.Apply();
        TextureScale.Bilinear(texture, 422, 758);
        var byt = texture.EncodeToJPG();
        // Integer division by 1000 logs the size in whole kilobytes, e.g. 45678 bytes logs 45.
        UnityEngine.Debug.Log("压缩前" + byt.Length / 1000);
        // Random.Range with ints excludes its maximum, so the file name is a number from 1 to
        // 99999 in the Texture folder under Application.dataPath.
        string path = Application.dataPath + "/Texture/" + UnityEngine.Random.Range(1, 100000) + ".jpg";
        File.WriteAllBytes(path, byt);
    }
}
