using System.Collections.Generic;
using Multiplayer;

public enum TiShiMsgId
{
    GeRenTiShi,
    GongNengBianGeng,
    thohello,
    thohelloend
}

public class UI_WanJia
{
    public static bool allfeitian;
    public static bool allchaoren;
    public static bool allshanxian;

    // Shows msg to the player on host: this screen when the host is this machine's.
    public static void XianShi(NetHost host, string msg, TiShiMsgId id)
    {
        if (host == NetGame.instance.local)
            NetChat.Print(msg);
        else
            NetChat.SendTo(host, msg);
    }

    // A switch change goes to every player; the help lines stay on this screen.
    public static void XianShi(string msg, TiShiMsgId id)
    {
        if (id != TiShiMsgId.GongNengBianGeng)
        {
            NetChat.Print(msg);
            return;
        }
        for (int i = 0; i < Human.all.Count; i++)
            XianShi(Human.all[i].player.host, msg, id);
    }
}

public class UI_GongNeng
{
    public static bool feitianxitong_KaiGuan;
    public static bool shanxianxitong_KaiGuan;
    public static List<Human> FeiXiangDuiLie = new List<Human>();

    // A human is in the flight queue, once, while it may fly.
    public static void FeiXiangShenQingDuiLie(Human h)
    {
        if (!h.feitian)
            FeiXiangDuiLie.Remove(h);
        else if (!FeiXiangDuiLie.Contains(h))
            FeiXiangDuiLie.Add(h);
    }

    public static void GuanBiFeiXiang()
    {
        for (int i = 0; i < Human.all.Count; i++)
            Human.all[i].feitian = false;
        FeiXiangDuiLie.Clear();
    }

    public static void GuanBiShanXian()
    {
        for (int i = 0; i < Human.all.Count; i++)
            Human.all[i].shanxian = false;
    }
}

namespace Public
{
    public class DrawPlayer
    {
        public static DrawPlayer instance = new DrawPlayer();
        public bool IsDecrypt;
    }
}
