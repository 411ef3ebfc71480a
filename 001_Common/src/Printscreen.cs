/*
 * Captures a screen region derived from a RectTransform into a texture and JPG bytes for sharing.
 * GetPrintscreen computes the pixel rect, then runs the capture as a coroutine through
 * CoroutineManager, and the coroutine passes both results to the callback.
 */
using UnityEngine;
using System.Collections;

public class Printscreen
{
	/// <summary>
	/// 获取截屏信息
	/// </summary>
	static Rect GetRectData(RectTransform rectTransform)
	{
		Rect rect;
		float x = 155f;
		float y = 330f;
		float width = 440f;
		float height = 790f;
		
		// Layout units assume a 750-wide reference. For example, a 1500-pixel screen gives rate 2,
		// so an anchoredPosition.x of 10 becomes pixel x 20. The initial constants above are all
		// overwritten.
		var rate = Screen.width / 750f;
		// 控制 图片截取xy
		x = rectTransform.anchoredPosition.x;
		y = Screen.height / rate * 0.7f + rectTransform.anchoredPosition.y;
		// 控制 图片截取width height大小
		width = 750f + rectTransform.sizeDelta.x;
		height = rectTransform.sizeDelta.y;
		rect = new Rect(x * rate, y * rate, width * rate, height * rate);
		
		return rect;
	}
	
	public static void GetPrintscreen(System.Action<Texture, byte[]> loadTecture, RectTransform rectTransform)
	{
		CoroutineManager.Add(getScreenTexture(loadTecture, GetRectData(rectTransform)));
	}
	
	// api分享图片截取功能==============================start
	static IEnumerator getScreenTexture(System.Action<Texture, byte[]> loadTecture, Rect _rect)
	{
		// 回调需要在这个，要不然获取不到游戏画面；
		yield return new WaitForEndOfFrame();
		
		Texture2D texture = new Texture2D((int)_rect.width, (int)_rect.height, TextureFormat.RGB24, false);
		texture.ReadPixels(_rect, 0, 0);
		texture.Apply();
		// 压缩图片
		TextureScale.Bilinear(texture, 422, 758);
		// Encoding happens after TextureScale.Bilinear is given 422 by 758. The log prints the
		// byte count divided by 1000 using integer division.
		byte[] byt = texture.EncodeToJPG();
		Debug.Log("压缩前" + byt.Length / 1000);
		loadTecture(texture, byt);
	}
	// api分享图片截取功能==============================end
}
