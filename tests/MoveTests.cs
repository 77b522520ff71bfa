/*
 * Checks the teleport and hand-off shortcuts by driving frames through Host, then comparing the
 * printed lines and the X positions, which start at each human's index.
 */
using Xunit;

public class MoveTests : Host
{
    [Fact]
    public void DigitAloneMovesHumanZeroAndHeldDigitMovesOneHumanToAnother()
    {
        Start("server 3");
        // Alpha2 stays held in the second frame, so only Alpha3 is new: human 0 goes to human 1 (x
        // 1), then human 1 goes to human 2 (x 2).
        Press("Alpha2", "Alpha2 Alpha3");
        Assert.Equal(new[] { 1f, 2f, 2f }, new[] { X(0), X(1), X(2) });
        Assert.Equal(new[] { "玩家0已传送到玩家1", "玩家1已传送到玩家2" }, Printed());

        Start("server 3");
        Press("LeftShift Alpha2", "LeftShift Alpha2 Alpha3");
        Assert.Equal(new[] { 0f, 1f, 1f }, new[] { X(0), X(1), X(2) });
    }

    [Fact]
    public void AltKeepsAGetPointAndCtrlSendsThere()
    {
        Start("server 3");
        // Ctrl Alpha3 before any saved point, and both Alpha9 presses that name an absent human,
        // are expected to print nothing and move nobody.
        Press("LeftControl Alpha3", "", "LeftAlt Alpha9", "", "LeftControl Alpha9");
        Assert.Equal(2f, X(2));
        Assert.Empty(Printed());

        Press("", "LeftAlt Alpha2", "", "LeftControl Alpha3");
        Assert.Equal(1f, X(2));
        Assert.Equal(new[] { "玩家1位置已设为得到点", "玩家2已传送到得到点" }, Printed());
    }

    [Fact]
    public void CtrlHTurnsThePanelOffSkippingTheRestOfThatFrame()
    {
        Start("server 3");
        Press("LeftAlt Alpha1", "");
        Printed();
        // The first Ctrl H frame closes the panel and its Alpha2 does nothing. The second Ctrl H
        // frame reopens it, and Alpha2 then sends human 1 to the saved x 0.
        Press("LeftControl H Alpha2");
        Assert.Equal(1f, X(1));
        Press("", "LeftControl H Alpha2");
        Assert.Equal(0f, X(1));
        Assert.Equal(new[] { "自己得到人物界面关闭.", "自己得到人物界面开启.", "玩家1已传送到得到点" }, Printed());
    }

    [Fact]
    public void F7OpensAndClosesTheShellOffline()
    {
        Start("offline 1");
        Press("F7");
        Assert.True(Shell.visible);
        Press("", "F7");
        Assert.False(Shell.visible);
        Assert.Equal(new[] { "[G+3开启门] .", "[G+3开启门] ." }, Printed());
    }

    [Fact]
    public void KeysThatHandOnToTheGame()
    {
        Start("server 1");
        Press("F2", "F3", "PageDown", "PageUp", "F5", "F6");
        Assert.Equal(new[]
        {
            "WorkshopRepository.Trigger_OpenLobbyLevelWorkshopGui()", "WorkshopRepository.Trigger_OpenMultiplayerLevelSelectionGui()",
            "Acquisition.ShangChuang()", "ControlSerial1_thro.ShangChuang()", "功能正在更新中.....", "功能正在更新中....."
        }, Printed());
    }
}
