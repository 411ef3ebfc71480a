/*
 * Plays a short day-change effect each time the object is enabled: the sun image fades in from
 * transparent white over 1.5 s, both text images fill from 0 to half over 1 s, and after 2 s the
 * object disables itself, ready to replay on the next enable.
 */
using DG.Tweening;
using protocol.v2;
using UnityEngine;
using UnityEngine.UI;

public class ChangeDayTime : MonoBehaviour
{
    Image bottonFont;
    Image topFont;
    Image sunImage;

    void Awake()
    {
        bottonFont = transform.Find("bottonFont").GetComponent<Image>();
        topFont = transform.Find("topFont").GetComponent<Image>();
        sunImage = transform.Find("sunImage").GetComponent<Image>();
    }

    void Start()
    {
    }

    void Update()
    {
        
    }

    private void OnDisable()
    {
    }

    private void OnEnable()
    {
        DOTween.ToAlpha(() => { return new Color(1,1,1,0); }, color => { sunImage.color = color; }, 1, 1.5f);
        DOTween.To(va => { bottonFont.fillAmount = va; }, 0, 0.5f, 1f);
        DOTween.To(va => { topFont.fillAmount = va; }, 0, 0.5f, 1f);

        Countdown.DelayHappen(2f, () => {
            gameObject.SetActive(false);
        }, transform);
        
        
    }
}
