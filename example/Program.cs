// The engine's and the game's part, and no more: MODE [PLAYERS] [yxmodserver], then one frame for
// each line of standard input, holding the keys that the line names.
using System;
using System.Linq;
using System.Reflection;
using Multiplayer;
using UnityEngine;

public static class Program
{
    private static readonly MethodInfo update = typeof(YxMod).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);

    public static void Main(string[] args)
    {
        YxMod mod = SetUp(args);
        string line;
        while ((line = Console.ReadLine()) != null)
            Frame(mod, line);
        for (int k = 0; k < Human.all.Count; k++)
        {
            Human h = Human.all[k];
            Vector3 p = h.transform.position;
            Console.WriteLine("{0} feitian={1} chaoren={2} shanxian={3} position=({4}, {5}, {6})", k, h.feitian, h.chaoren, h.shanxian, p.x, p.y, p.z);
        }
    }

    public static YxMod SetUp(params string[] args)
    {
        NetGame.isServer = args[0] == "server";
        NetGame.isClient = args[0] == "client";
        NetGame.isLocal = args[0] == "local";
        int players = args.Length > 1 && int.TryParse(args[1], out int n) ? n : 1;
        Human.all.Clear();
        for (int k = 0; k < players; k++)
        {
            Human h = new Human { player = new NetPlayer { host = k == 0 ? NetGame.instance.local : new NetHost(k.ToString()) } };
            h.transform.position = new Vector3(k, 0, 0);
            Human.all.Add(h);
        }
        YxMod mod = new YxMod { YxModServer = args.Contains("yxmodserver") };
        if (NetGame.isLocal)
            YxMod.ChuangJianFangJian();
        return mod;
    }

    // One frame: these keys are held, then the engine calls Update.
    public static void Frame(YxMod mod, string line)
    {
        Input.NextFrame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<KeyCode>));
        update.Invoke(mod, null);
    }
}
