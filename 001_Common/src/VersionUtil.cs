/*
 * Compares dotted client and server versions part by part as text to decide how the client must
 * update; parts after the third are ignored.
 */
using System;

public class VersionUtil
{
    public enum Status
    {
        NeedForceUpdate,
        NeedUpdate,
        Match,
        Invalid
    }
    public static Status Check(string clientVer, string serverVer, bool needForce)
    {
        string[] clients = clientVer.Split(new char[] { '.' });
        string[] servers = serverVer.Split(new char[] { '.' });

        // 错误的版本号格式
        try
        {
            // Fewer than three parts throws and is caught as Invalid; a null version throws from
            // Split, outside the try.
            string sA1 = clients[0];
            string sA2 = clients[1];
            string sA3 = clients[2];

            string sB1 = servers[0];
            string sB2 = servers[1];
            string sB3 = servers[2];

            // 强制更新：两个数字不相等
            if ((sA1 != sB1) || (sA2 != sB2) || (needForce && sA3 != sB3))
            {
                return Status.NeedForceUpdate;

            }
            // 选择更新：第三个数字不相等
            if (sA3 != sB3)
            {
                return VersionUtil.Status.NeedUpdate;
            }
            return Status.Match;
        }
        catch (Exception)
        {
            return Status.Invalid;
        }
    }
}
