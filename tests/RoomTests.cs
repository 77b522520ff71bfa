/*
 * Checks room creation: local mode runs ChuangJianFangJian during setup, and the expected printed
 * calls give its order.
 */
using Multiplayer;
using Xunit;

public class RoomTests : Host
{
    [Fact]
    public void LocalModeCreatesTheRoomInOrder()
    {
        Start("local 1");
        Assert.Equal(new[]
        {
            "StartupExperienceController.PlayStartupCinematic(False)",
            "WorkshopRepository.DownloadMultiplayerLobbyLevel(Eidola)",
            "RatingMenu.Multiplayer_NetGame_onConnected(isAlwaysHost=False)",
            "Game.StartLevel(null, 0)",
            "App.NetConnectToLocalHost(False)",
            "创建房间为单机游戏? (0.是,1.否):"
        }, Printed());
    }

    [Fact]
    public void CinematicOnlyWhileUnseenAndNothingOutsideLocalMode()
    {
        Start("local 1");
        Printed();
        // With the startup seen flag at 1, the cinematic line is expected to be missing, so the
        // download comes first; with isLocal off, nothing prints.
        StartupExperienceController.hasSeenStartupExperience.value = 1;
        YxMod.ChuangJianFangJian();
        Assert.Equal("WorkshopRepository.DownloadMultiplayerLobbyLevel(Eidola)", Printed()[0]);

        NetGame.isLocal = false;
        NetGame.isServer = true;
        YxMod.ChuangJianFangJian();
        Assert.Empty(Printed());
    }
}
