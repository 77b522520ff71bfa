/*
 * Teleports humans by zero-based index: MuBiao copies one human's position onto another, YuanCheng
 * swaps the arguments, ChuangJian saves a position in DeDian and ShenQing moves a human there.
 */
using Multiplayer;
using UnityEngine;

public class GetHuman
{
    public static Vector3? DeDian;

    // Sends human i to human j.
    public static void MuBiao(int i, int j)
    {
        // Human.I counts from 1, so index 0 reads I(1); an index past the list gives null, and
        // then nothing moves or prints.
        Human a = Human.I(i + 1), b = Human.I(j + 1);
        if (a == null || b == null) return;
        a.transform.position = b.transform.position;
        NetChat.Print(string.Format("玩家{0}已传送到玩家{1}", i, j));
    }

    // Brings human j to human i.
    public static void YuanCheng(int i, int j)
    {
        MuBiao(j, i);
    }

    public static void ChuangJian(Human h)
    {
        if (h == null) return;
        DeDian = h.transform.position;
        NetChat.Print(string.Format("玩家{0}位置已设为得到点", Human.all.IndexOf(h)));
    }

    public static void ShenQing(Human h)
    {
        if (h == null || DeDian == null) return;
        h.transform.position = DeDian.Value;
        NetChat.Print(string.Format("玩家{0}已传送到得到点", Human.all.IndexOf(h)));
    }
}

public class StudioCamera
{
    public static void Shell_Menu()
    {
        Shell.visible = !Shell.visible;
    }
}
