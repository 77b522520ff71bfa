using System;
using System.IO;
using Multiplayer;
using UnityEngine;
using Xunit;

// The mod keeps its state in static members, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives YxMod as the example does: the example's setup, then one frame for each line of keys.
public abstract class Host
{
    private StringWriter printed;
    private YxMod mod;

    protected void Start(string args)
    {
        UI_WanJia.allfeitian = UI_WanJia.allchaoren = UI_WanJia.allshanxian = false;
        UI_GongNeng.feitianxitong_KaiGuan = UI_GongNeng.shanxianxitong_KaiGuan = false;
        UI_GongNeng.FeiXiangDuiLie.Clear();
        MapVote.TouPiaoZhong = false;
        GetHuman.DeDian = null;
        Public.DrawPlayer.instance.IsDecrypt = false;
        Shell.visible = NetChat.typing = false;
        StartupExperienceController.hasSeenStartupExperience.value = 0;
        NetGame.instance.transport.isAlwaysHost = true;
        Input.NextFrame(new KeyCode[0]);
        Console.SetOut(printed = new StringWriter());
        mod = Program.SetUp(args.Split(' '));
    }

    protected void Press(params string[] frames)
    {
        foreach (string keys in frames)
            Program.Frame(mod, keys);
    }

    // What was printed since the last call.
    protected string[] Printed()
    {
        string text = printed.ToString();
        printed.GetStringBuilder().Clear();
        return text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    protected static float X(int human)
    {
        return Human.all[human].transform.position.x;
    }
}
