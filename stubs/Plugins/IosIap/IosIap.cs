// Stands in for the App Store purchase plugin: init succeeds, a purchase stays unpaid.
using System;
using UnityEngine;

public class IosIap
{
    static readonly IosIap instance = new IosIap();
    public static IosIap GetInstance() { return instance; }
    public void Init(Action onInited) { onInited?.Invoke(); }
    public void BuyConsumable(string productId) { Debug.Log("IosIap: " + productId + " not paid"); }
}
