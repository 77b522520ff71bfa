/*
 * Checks the rights and switch shortcuts: the Ctrl G flip of IsDecrypt, the G help lines, F4, F10
 * and F11 for every human, and V with a digit for one human. It also checks that online shortcuts
 * do nothing while chat is typed or the shell is open. Each other player's copy of a message shows
 * up as a NetChat.SendTo line.
 */
using System.Linq;
using Multiplayer;
using Xunit;

public class RightsTests : Host
{
    [Fact]
    public void CtrlGFlipsIsDecryptOnlineOnly()
    {
        Start("server 3");
        Press("LeftControl G", "", "LeftControl G");
        Assert.Equal(new[] { "启用", "关闭" }, Printed());

        // "offline" sets none of isServer, isClient or isLocal, so Ctrl G is expected to leave
        // IsDecrypt false and print nothing.
        Start("offline 1");
        Press("LeftControl G");
        Assert.False(Public.DrawPlayer.instance.IsDecrypt);
        Assert.Empty(Printed());
    }

    [Fact]
    public void GOneAndGTwoShowHelpOnThisScreenOffline()
    {
        Start("offline 2 yxmodserver");
        Press("G Alpha1");
        Assert.Equal(new[] { "1.修改飞天权限:ALT+LShift+F", "2.修改爱剪辑权限:ALT+LShift+L", "3.修改瞬间改变完成权限:ALT+LShift + T", "[G+1服務器命令提示] ." }, Printed());

        Start("offline 1");
        Press("G Alpha1", "G", "G Alpha2");
        string[] lines = Printed();
        // Only some lines are checked: the first and fifth for G 1, and the sixth and eleventh for
        // G 2. The bare G frame releases the digit, so G 2 is a new press.
        Assert.Equal(new[] { "1.飞天:F+[数字1-9]", "[G+1客户端命令提示] ." }, new[] { lines[0], lines[4] });
        Assert.Equal(new[] { "开启危险服务器功能后,会导致不安全。", "玩家将不能:下载文件。" }, new[] { lines[5], lines[10] });
    }

    [Fact]
    public void F4GivesEveryoneFlightAndTakesItBack()
    {
        Start("server 3");
        // F4 is expected to set feitian on all three humans and queue them in list order. Each
        // message is printed here for human 0 and sent by SendTo to hosts 1 and 2.
        Press("F4");
        Assert.All(Human.all, h => Assert.True(h.feitian));
        Assert.Equal(Human.all, UI_GongNeng.FeiXiangDuiLie);
        Assert.Equal(new[]
        {
            "飞天权限启动", "NetChat.SendTo(1): 飞天权限启动", "NetChat.SendTo(2): 飞天权限启动",
            "[服务器]:玩家飞天权限开启", "NetChat.SendTo(1): [服务器]:玩家飞天权限开启", "NetChat.SendTo(2): [服务器]:玩家飞天权限开启"
        }, Printed());

        Press("", "F4");
        Assert.All(Human.all, h => Assert.False(h.feitian));
        Assert.Empty(UI_GongNeng.FeiXiangDuiLie);
        Assert.Equal("[服务器]:玩家飞天权限关闭", Printed()[0]);
    }

    [Fact]
    public void VDigitFlipsThatPlayersFlight()
    {
        Start("server 3");
        Press("V Alpha2");
        Assert.True(Human.all[1].feitian);
        Assert.Equal(new[] { Human.all[1] }, UI_GongNeng.FeiXiangDuiLie);
        Assert.Equal(new[] { "玩家1飞天权限修改成功", "飞天权限启动", "NetChat.SendTo(1): 飞天权限启动" }, Printed());

        Press("", "V Alpha2");
        Assert.False(Human.all[1].feitian);
        Assert.Empty(UI_GongNeng.FeiXiangDuiLie);
    }

    [Fact]
    public void F10AndF11SwitchSupermanAndFlashForEveryone()
    {
        Start("server 2");
        Press("F10", "", "F11");
        Assert.All(Human.all, h => Assert.True(h.chaoren && h.shanxian));
        Assert.Equal(new[]
        {
            "[服务器]:玩家超人权限开启", "NetChat.SendTo(1): [服务器]:玩家超人权限开启",
            "[服务器]:玩家闪现权限开启", "NetChat.SendTo(1): [服务器]:玩家闪现权限开启"
        }, Printed());

        Press("", "F11");
        Assert.All(Human.all, h => Assert.False(h.shanxian));
        Assert.Equal("[服务器]:玩家闪现权限关闭", Printed()[0]);
    }

    [Fact]
    public void FirstPressClosesFlightOnceAndVBeyondThePlayersIsReported()
    {
        Start("server 3");
        // V Alpha3 then F10 are expected to leave human 2 without flight and empty the queue.
        // After feitian is set by hand, a second F10 keeps it, so the closing happens only on the
        // first press.
        Press("V Alpha3", "", "F10");
        Assert.False(Human.all[2].feitian);
        Assert.Empty(UI_GongNeng.FeiXiangDuiLie);
        Human.all[2].feitian = true;
        Press("", "F10");
        Assert.True(Human.all[2].feitian);
        Printed();

        Press("V Alpha4");
        // Alpha4 names a fourth human in a list of three, which is reported instead of changed.
        Assert.Equal(new[] { "踢出玩家编号(0-5)3不存在!" }, Printed());
    }

    [Fact]
    public void NoOnlineShortcutWhileChatTypesOrShellIsOpen()
    {
        Start("server 3");
        NetChat.typing = true;
        Press("F4", "", "V Alpha1", "", "B", "", "F5");
        NetChat.typing = false;
        Shell.visible = true;
        Press("", "F10", "", "F2", "", "LeftControl F");
        Assert.Empty(Printed());
        Assert.False(Human.all.Any(h => h.feitian || h.chaoren) || MapVote.TouPiaoZhong);
    }
}
