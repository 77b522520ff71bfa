/*
 * Checks how vote keys reach MapVote. A server, or a client started with yxmodserver, runs the
 * command itself. A plain client only hands the command line to NetLocalPlayer, so its own flag
 * stays off.
 */
using Xunit;

public class VoteTests : Host
{
    [Fact]
    public void ServerStartsAndStopsTheVoteForPlayerZero()
    {
        Start("server 2");
        // The vote is credited to human 0, the one whose host SetUp set to this machine's.
        Press("B", "", "R");
        Assert.Equal(new[]
        {
            "玩家0发起了地图投票", "NetChat.SendTo(1): 玩家0发起了地图投票",
            "玩家0结束了地图投票", "NetChat.SendTo(1): 玩家0结束了地图投票"
        }, Printed());
        Press("", "Mouse3");
        Assert.True(MapVote.TouPiaoZhong);
        Press("", "Mouse4");
        Assert.False(MapVote.TouPiaoZhong);
    }

    [Fact]
    public void ClientWithYxModServerRunsTheCommandItself()
    {
        Start("client 2 yxmodserver");
        Press("B");
        Assert.True(MapVote.TouPiaoZhong);
        Press("", "R");
        Assert.False(MapVote.TouPiaoZhong);
        // Index 2 skips the start message and its SendTo copy.
        Assert.Equal("玩家0结束了地图投票", Printed()[2]);
    }

    [Fact]
    public void ClientSendsTheCommandToTheServer()
    {
        Start("client 2");
        Press("B", "", "R");
        Assert.False(MapVote.TouPiaoZhong);
        Assert.Equal(new[] { "NetLocalPlayer.Cmd_ExecuteCommandLine: /startmapvote", "NetLocalPlayer.Cmd_ExecuteCommandLine: /stopmapvote" }, Printed());
    }

    [Fact]
    public void CtrlFTogglesTheVote()
    {
        Start("server 1");
        Press("LeftControl F");
        Assert.True(MapVote.TouPiaoZhong);
        Press("", "LeftControl F");
        Assert.False(MapVote.TouPiaoZhong);
    }

    [Fact]
    public void OnlyARunningVoteStopsOnlyAnIdleOneStartsAndOtherCommandsAreIgnored()
    {
        Start("server 1");
        MapVote.StopVote(Human.all[0]);
        // Only the first word counts, so /kick hides the later /startmapvote. The extra word after
        // /startmapvote is ignored, and the direct StartVote then finds the vote already running.
        CommandLine.execute(CommandLine.splitString("  /kick   /startmapvote "));
        Assert.Empty(Printed());

        CommandLine.execute(CommandLine.splitString(" /startmapvote  now"));
        MapVote.StartVote(Human.all[0]);
        Assert.Equal(new[] { "玩家0发起了地图投票" }, Printed());
    }
}
