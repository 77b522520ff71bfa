// Stand-in for the game's network layer: the flags and fields the mod reads, and one printed line
// for each thing the game is asked to do.
using System;

namespace Multiplayer
{
    public class NetHost
    {
        public string name;

        public NetHost(string name)
        {
            this.name = name;
        }
    }

    public class NetPlayer
    {
        public NetHost host;
    }

    public class NetTransport
    {
        public bool isAlwaysHost = true;
    }

    public class NetGame
    {
        public static bool isServer, isClient, isLocal;
        public static NetGame instance = new NetGame();
        public NetHost local = new NetHost("local");
        public NetTransport transport = new NetTransport();
    }

    public static class NetChat
    {
        public static bool typing;

        // A chat line on this screen.
        public static void Print(string text)
        {
            Console.WriteLine(text);
        }

        // A chat line sent to one other host.
        public static void SendTo(NetHost host, string text)
        {
            Console.WriteLine("NetChat.SendTo(" + host.name + "): " + text);
        }
    }

    public static class NetLocalPlayer
    {
        public static void Cmd_ExecuteCommandLine(NetGame game, string line)
        {
            Console.WriteLine("NetLocalPlayer.Cmd_ExecuteCommandLine: " + line);
        }
    }
}
