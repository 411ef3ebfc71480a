using UnityEngine;

//KTPlay社区管理
public class KTPlayManager : MonoBehaviour
{
    static KTPlayManager ktPlayManager;
    public static KTPlayManager GetInstance()
    {
        if (ktPlayManager == null)
        {
            GameObject managerObj = new GameObject("KTPlayManager");
            DontDestroyOnLoad(managerObj);
            ktPlayManager = managerObj.AddComponent<KTPlayManager>();
        }
        return ktPlayManager;
    }

    //KTPlay初始化: the SDK needs nothing more than the host object here; MainUI opens it with KTPlay.Show().
    public void InitKtPlayer()
    {
    }
}
