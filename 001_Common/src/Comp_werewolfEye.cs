/*
 * Animates four wolf-eye images on separate endless loops. Each loop moves its eye to a random
 * spot, fades it in and back out, hides it, and then starts again.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;

public class Comp_werewolfEye : MonoBehaviour {

    Image Img_werewolfEye1;
    Image Img_werewolfEye2;
    Image Img_werewolfEye3;
    Image Img_werewolfEye4;

	void Awake () {
        Img_werewolfEye1 = transform.Find("Img_werewolfEye1").GetComponent<Image>();
        Img_werewolfEye2 = transform.Find("Img_werewolfEye2").GetComponent<Image>();
        Img_werewolfEye3 = transform.Find("Img_werewolfEye3").GetComponent<Image>();
        Img_werewolfEye4 = transform.Find("Img_werewolfEye4").GetComponent<Image>();
    }
	
	void Start () {
        SetWerewolfEyePos(Img_werewolfEye1);
        SetWerewolfEyePos(Img_werewolfEye2);
        SetWerewolfEyePos(Img_werewolfEye3);
        SetWerewolfEyePos(Img_werewolfEye4);
    }

    void SetWerewolfEyePos(Image item) {
        // The int overload of Random.Range excludes its max, so the delay before each fade is a
        // whole 1, 2 or 3 seconds.
        float oldTime = UnityEngine.Random.Range(1, 4);
        int x = UnityEngine.Random.Range(-250, 250);
        int y = UnityEngine.Random.Range(0, -378);
        item.transform.localPosition = new Vector2(x, y);
        item.gameObject.SetActive(true);
        item.color = new Color(1,1, 1, 0);
        // Two Yoyo loops make one fade in to opaque and one fade back out. OnComplete recurses, so
        // each eye repeats for as long as the tween runs.
        item.DOColor(new Color(1, 1, 1, 1), UnityEngine.Random.Range(1,2)).SetDelay(oldTime).SetLoops(2, LoopType.Yoyo).OnComplete(() =>
        {
            item.gameObject.SetActive(false);
            SetWerewolfEyePos(item);
        });
    }
}
