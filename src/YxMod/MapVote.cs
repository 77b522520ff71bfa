/*
 * Runs the map vote flag. ToggleVote turns the flag's state into a /startmapvote or /stopmapvote
 * line, and CommandLine splits that line on whitespace and runs it for this machine's human.
 * StartVote or StopVote then flip TouPiaoZhong and announce the change to every player.
 */
using System;
using Multiplayer;

public class MapVote
{
    public static bool TouPiaoZhong;

    public static void StartVote(Human h)
    {
        // Starting a running vote, or stopping an idle one, returns before any message is shown.
        if (TouPiaoZhong) return;
        TouPiaoZhong = true;
        UI_WanJia.XianShi(string.Format("玩家{0}发起了地图投票", Human.all.IndexOf(h)), TiShiMsgId.GongNengBianGeng);
    }

    public static void StopVote(Human h)
    {
        if (!TouPiaoZhong) return;
        TouPiaoZhong = false;
        UI_WanJia.XianShi(string.Format("玩家{0}结束了地图投票", Human.all.IndexOf(h)), TiShiMsgId.GongNengBianGeng);
    }
}

public class MapVoteToggle
{
    public static void ToggleVote()
    {
        CommandLine.execute(CommandLine.splitString(MapVote.TouPiaoZhong ? "/stopmapvote" : "/startmapvote"));
    }
}

public class CommandLine
{
    public static string[] splitString(string line)
    {
        return line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
    }

    // Runs the map vote commands for the human of this machine; any other command does nothing.
    public static void execute(string[] words)
    {
        Human h = Human.all.Find(x => x.player.host == NetGame.instance.local);
        if (h == null || words.Length == 0) return;
        if (words[0] == "/startmapvote") MapVote.StartVote(h);
        else if (words[0] == "/stopmapvote") MapVote.StopVote(h);
    }
}
