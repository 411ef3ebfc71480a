// Stands in for the KTPlay community SDK: Show opens nothing, it only logs.
public static class KTPlay
{
    public static void Show() { UnityEngine.Debug.Log("KTPlay.Show"); }
}
