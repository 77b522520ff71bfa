// Stand-in for the game's own classes: the flags and fields the mod reads, and one printed line
// for each thing the game is asked to do. The two upload parts are stand-ins too: nothing in this
// source says what they upload or where, so they only print the request.
using System;
using System.Collections.Generic;
using Multiplayer;
using UnityEngine;

public class Human : MonoBehaviour
{
    public static List<Human> all = new List<Human>();
    public NetPlayer player;
    public bool feitian, chaoren, shanxian;

    // The human numbered n from 1, null when there is none.
    public static Human I(int n)
    {
        return n >= 1 && n <= all.Count ? all[n - 1] : null;
    }
}

public static class Shell
{
    public static bool visible;
}

public static class Game
{
    public static string multiplayerLobbyLevel;

    public static void StartLevel(string level, int checkpoint)
    {
        Console.WriteLine("Game.StartLevel(" + (level ?? "null") + ", " + checkpoint + ")");
    }
}

public class App
{
    public static App instance = new App();

    public void NetConnectToLocalHost(bool skipStartup)
    {
        Console.WriteLine("App.NetConnectToLocalHost(" + skipStartup + ")");
    }
}

public class StartupExperienceController
{
    public class StoredNumber
    {
        public int value;

        public int GetValue()
        {
            return value;
        }
    }

    public static StoredNumber hasSeenStartupExperience = new StoredNumber();
    public static StartupExperienceController instance = new StartupExperienceController();
    public bool skipStartupPerformance;

    public void PlayStartupCinematic(bool skip)
    {
        Console.WriteLine("StartupExperienceController.PlayStartupCinematic(" + skip + ")");
    }
}

public class RatingMenu
{
    public static RatingMenu instance = new RatingMenu();

    public void Multiplayer_NetGame_onConnected()
    {
        Console.WriteLine("RatingMenu.Multiplayer_NetGame_onConnected(isAlwaysHost=" + NetGame.instance.transport.isAlwaysHost + ")");
    }
}

public class WorkshopRepository
{
    public static WorkshopRepository instance = new WorkshopRepository();

    public void DownloadMultiplayerLobbyLevel(string level)
    {
        Console.WriteLine("WorkshopRepository.DownloadMultiplayerLobbyLevel(" + level + ")");
    }

    public static void Trigger_OpenLobbyLevelWorkshopGui()
    {
        Console.WriteLine("WorkshopRepository.Trigger_OpenLobbyLevelWorkshopGui()");
    }

    public static void Trigger_OpenMultiplayerLevelSelectionGui()
    {
        Console.WriteLine("WorkshopRepository.Trigger_OpenMultiplayerLevelSelectionGui()");
    }
}

public static class Acquisition
{
    public static void ShangChuang()
    {
        Console.WriteLine("Acquisition.ShangChuang()");
    }
}

public static class ControlSerial1_thro
{
    public static void ShangChuang()
    {
        Console.WriteLine("ControlSerial1_thro.ShangChuang()");
    }
}
