/*
 * Polls the keyboard each frame and maps key combinations to mod actions. These include a drawing
 * flag, help text, starting and stopping map votes, workshop screens, server-wide and per-player
 * flags on Human objects, and digit-key actions sent through GetHuman. The G-digit help text and
 * the F7 menu are handled before the session check, so they also run offline; everything after
 * that check needs a server or client session and closed chat and shell. ChuangJianFangJian starts
 * a local lobby level and connects to the local host.
 */
using System;
using Multiplayer;
using UnityEngine;


public partial class YxMod : MonoBehaviour
{
    /// <summary>
    /// Must run once per frame, because GetKeyDown only reports a key on the frame it goes down.
    /// Most handlers don't exclude each other, so the digit branches at the end guard against V and
    /// G to keep V+digit and G+digit from also firing MuBiao.
    /// </summary>
    private void KuaiJieJian_Update()
    {
        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
        {
            if (Input.GetKeyDown(KeyCode.G))
            {
                if (NetGame.isClient || NetGame.isServer)
                {
                    // Flips the shared flag on the DrawPlayer singleton and tells only the local
                    // player the new state.
                    Public.DrawPlayer.instance.IsDecrypt = !Public.DrawPlayer.instance.IsDecrypt;
                    if (Public.DrawPlayer.instance.IsDecrypt) UI_WanJia.XianShi(NetGame.instance.local, "启用", TiShiMsgId.GeRenTiShi);
                    if (!Public.DrawPlayer.instance.IsDecrypt) UI_WanJia.XianShi(NetGame.instance.local, "关闭", TiShiMsgId.GeRenTiShi);
                }
            }
        }
        if (Input.GetKey(KeyCode.G))
        {
            if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                // YxModServer only picks which help lines are shown; both versions end with a
                // thohelloend message.
                if (YxModServer)
                {
                    UI_WanJia.XianShi("1.修改飞天权限:ALT+LShift+F", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("2.修改爱剪辑权限:ALT+LShift+L", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("3.修改瞬间改变完成权限:ALT+LShift + T", TiShiMsgId.thohelloend);
                    NetChat.Print("[G+1服務器命令提示] .");
                }
                else
                {
                    UI_WanJia.XianShi("1.飞天:F+[数字1-9]", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("2.爱剪辑:L+[数字1-9]", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("3.瞬间完成:T+[数字1-9]", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("4.启动相机:C+[数字1-9]", TiShiMsgId.thohelloend);
                    NetChat.Print("[G+1客户端命令提示] .");
                }
            }
        }
        if (Input.GetKey(KeyCode.G))
        {
            if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                // Both branches show the same six lines, so this key shows the same text whatever
                // YxModServer is.
                if (YxModServer)
                {
                    UI_WanJia.XianShi("开启危险服务器功能后,会导致不安全。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("玩家将不能:加载MOD,第三方DLL。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("玩家将不能:使用创意工坊功能。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("玩家将不能:运行.exe。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("开启危险服务器功能后,会导致不安全。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("玩家将不能:下载文件。", TiShiMsgId.thohelloend);
                }
                else
                {
                    UI_WanJia.XianShi("开启危险服务器功能后,会导致不安全。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("玩家将不能:加载MOD,第三方DLL。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("玩家将不能:使用创意工坊功能。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("玩家将不能:运行.exe。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("开启危险服务器功能后,会导致不安全。", TiShiMsgId.thohello);
                    UI_WanJia.XianShi("玩家将不能:下载文件。", TiShiMsgId.thohelloend);
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.F7))
        {
            NetChat.Print("[G+3开启门] .");
            StudioCamera.Shell_Menu();
        }

        // The typing and shell check stops letters typed into chat from firing B, R, F, V and
        // digit shortcuts below.
        if (!NetGame.isServer && !NetGame.isClient) return;
        if (NetChat.typing || Shell.visible) return;
        // On the server the vote is started with Human.all[0]. A client with YxModServer runs the
        // command through its own CommandLine, otherwise it sends the command text with
        // Cmd_ExecuteCommandLine.
        if (Input.GetKeyDown(KeyCode.Mouse3) || Input.GetMouseButtonDown(3) || Input.GetKeyDown(KeyCode.B))
            if (NetGame.isServer) MapVote.StartVote(Human.all[0]);
            else if (NetGame.isClient) if (YxModServer) CommandLine.execute(CommandLine.splitString("/startmapvote")); else NetLocalPlayer.Cmd_ExecuteCommandLine(NetGame.instance, "/startmapvote");
        if (Input.GetKeyDown(KeyCode.Mouse4) || Input.GetMouseButtonDown(4) || Input.GetKeyDown(KeyCode.R))
            if (NetGame.isServer) MapVote.StopVote(Human.all[0]);
            else if (NetGame.isClient) if (YxModServer) CommandLine.execute(CommandLine.splitString("/stopmapvote")); else NetLocalPlayer.Cmd_ExecuteCommandLine(NetGame.instance, "/stopmapvote");
        // typeCtrl is reused by the digit loop to choose the ShenQing branch.
        bool typeCtrl = Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl);
        if (typeCtrl)
            if (Input.GetKeyDown(KeyCode.F)) MapVoteToggle.ToggleVote();
        if (Input.GetKeyDown(KeyCode.F2))
            WorkshopRepository.Trigger_OpenLobbyLevelWorkshopGui();
        if (Input.GetKeyDown(KeyCode.F3))
            WorkshopRepository.Trigger_OpenMultiplayerLevelSelectionGui();
        // The first use switches the fly system on and calls GuanBiFeiXiang once. After that each
        // press only flips allfeitian, copies it to every human, queues each one through
        // FeiXiangShenQingDuiLie, and messages those now enabled.
        if (Input.GetKeyDown(KeyCode.F4) && NetGame.isServer)
        {
            if (!UI_GongNeng.feitianxitong_KaiGuan)
            {
                UI_GongNeng.feitianxitong_KaiGuan = true;
                UI_GongNeng.GuanBiFeiXiang();
            }
            UI_WanJia.allfeitian = !UI_WanJia.allfeitian;
            for (int i = 0; i < Human.all.Count; i++)
            {
                Human.all[i].feitian = UI_WanJia.allfeitian;
                UI_GongNeng.FeiXiangShenQingDuiLie(Human.all[i]);
                if (Human.all[i].feitian)
                    UI_WanJia.XianShi(Human.all[i].player.host, "飞天权限启动", TiShiMsgId.GeRenTiShi);
            }
            UI_WanJia.XianShi("[服务器]:玩家飞天权限" + (UI_WanJia.allfeitian ? "开启" : "关闭"), TiShiMsgId.GongNengBianGeng);
        }
        if (NetGame.isServer)
        {
            // V plus digit k toggles feitian for Human.all[k-1]. With 2 humans, V+3 gives i = 2,
            // which is not below the count of 2, so the error prints and the loop stops. The break
            // after a success also limits handling to one digit per frame.
            for (int i = 0; i < 9; i++)
            {
                if (Input.GetKey(KeyCode.V) && (Input.GetKeyDown(KeyCode.Alpha1 + i)))
                {
                    if (i >= Human.all.Count)
                    {
                        NetChat.Print(string.Format("踢出玩家编号(0-5){0}不存在!", i));
                        break;
                    }
                    Human.all[i].feitian = !Human.all[i].feitian;
                    UI_GongNeng.FeiXiangShenQingDuiLie(Human.all[i]);
                    NetChat.Print(string.Format("玩家{0}飞天权限修改成功", i));
                    if (Human.all[i].feitian)
                        UI_WanJia.XianShi(Human.all[0].player.host, "飞天权限启动", TiShiMsgId.GeRenTiShi);
                    // Index 0 is skipped here because the line above has already messaged
                    // Human.all[0].
                    if (i != 0 && Human.all[i].feitian)
                        UI_WanJia.XianShi(Human.all[i].player.host, "飞天权限启动", TiShiMsgId.GeRenTiShi);
                    break;
                }
            }
        }
        if (Input.GetKeyDown(KeyCode.F5))
            NetChat.Print("功能正在更新中.....");
        if (Input.GetKeyDown(KeyCode.F6))
            NetChat.Print("功能正在更新中.....");

        // Same switch-on pattern as F4, but it sets chaoren directly, without queuing humans or
        // sending personal messages.
        if (Input.GetKeyDown(KeyCode.F10) && NetGame.isServer)
        {
            if (!UI_GongNeng.feitianxitong_KaiGuan)
            {
                UI_GongNeng.feitianxitong_KaiGuan = true;
                UI_GongNeng.GuanBiFeiXiang();
            }
            UI_WanJia.allchaoren = !UI_WanJia.allchaoren;
            for (int i = 0; i < Human.all.Count; i++)
                Human.all[i].chaoren = UI_WanJia.allchaoren;
            UI_WanJia.XianShi("[服务器]:玩家超人权限" + (UI_WanJia.allchaoren ? "开启" : "关闭"), TiShiMsgId.GongNengBianGeng);

        }

        // Uses its own shanxian switch, separate from the one F4 and F10 turn on.
        if (Input.GetKeyDown(KeyCode.F11) && NetGame.isServer)
        {
            if (!UI_GongNeng.shanxianxitong_KaiGuan)
            {
                UI_GongNeng.shanxianxitong_KaiGuan = true;
                UI_GongNeng.GuanBiShanXian();
            }
            UI_WanJia.allshanxian = !UI_WanJia.allshanxian;
            for (int i = 0; i < Human.all.Count; i++)
                Human.all[i].shanxian = UI_WanJia.allshanxian;
            UI_WanJia.XianShi("[服务器]:玩家闪现权限" + (UI_WanJia.allshanxian ? "开启" : "关闭"), TiShiMsgId.GongNengBianGeng);
        }

        if (Input.GetKeyDown(KeyCode.PageDown))
        {
            Acquisition.ShangChuang();
        }
        if (Input.GetKeyDown(KeyCode.PageUp))
        {
            ControlSerial1_thro.ShangChuang();
        }

        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
            if (Input.GetKeyDown(KeyCode.H))
                if (NetGame.isClient || NetGame.isServer)
                {
                    // The message says closed when GetHuman_Ont becomes true. In that case the
                    // early return skips every Alt, Ctrl and digit handler for this frame.
                    GetHuman_Ont = !GetHuman_Ont;
                    if (GetHuman_Ont)
                    {
                        UI_WanJia.XianShi(NetGame.instance.local, "自己得到人物界面关闭.", TiShiMsgId.GeRenTiShi);
                        return;
                    }
                    UI_WanJia.XianShi(NetGame.instance.local, "自己得到人物界面开启.", TiShiMsgId.GeRenTiShi);
                }

        bool typeAlt = Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt);
        // Digit keys held: one alone is a single press, more make a pair.
        int shuZiShu = 0;
        // A top-row key and its keypad twin count once per digit index. Holding 2 and 5 gives 2,
        // and a key pressed this frame is already counted because GetKey is true on its down
        // frame.
        for (int i = 0; i < 9; i++)
            if (Input.GetKey(KeyCode.Alpha1 + i) || Input.GetKey(KeyCode.Keypad1 + i)) shuZiShu++;
        for (int i = 0; i < 9; i++)
        {

            if (typeAlt)
            {
                // Alt and Ctrl pass the one-based number to Human.I, while the plain-digit
                // branches use zero-based Human.all indices.
                if (Input.GetKeyDown(KeyCode.Alpha1 + i) || Input.GetKeyDown(KeyCode.Keypad1 + i))
                    GetHuman.ChuangJian(Human.I(i + 1));

            }
            else if (typeCtrl)
            {

                if (Input.GetKeyDown(KeyCode.Alpha1 + i) || Input.GetKeyDown(KeyCode.Keypad1 + i))
                    GetHuman.ShenQing(Human.I(i + 1));
            }
            else
            {
                // Holding digit i and pressing another digit j calls MuBiao(i, j). Both must be
                // below Human.all.Count, so with 3 humans, holding 2 (i=1) and pressing 3 (j=2)
                // works, but pressing 4 does nothing. A digit pressed alone, without V or G, calls MuBiao(0, i).
                if (!Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.Alpha1 + i) && shuZiShu > 1)
                {

                    for (int j = 0; j < 9; j++)
                    {
                        if (j == i) continue;

                        if (Input.GetKeyDown(KeyCode.Alpha1 + j) || Input.GetKeyDown(KeyCode.Keypad1 + j))
                            if (i < Human.all.Count)
                                if (j < Human.all.Count)
                                    GetHuman.MuBiao(i, j);
                    }
                }
                else if (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.Alpha1 + i))
                {

                    // With left Shift held, the same pairing calls YuanCheng and skips the
                    // held-count check, since a second digit press is still needed.
                    for (int j = 0; j < 9; j++)
                    {
                        if (j == i) continue;

                        if (Input.GetKeyDown(KeyCode.Alpha1 + j) || Input.GetKeyDown(KeyCode.Keypad1 + j))
                            if (i < Human.all.Count)
                                if (j < Human.all.Count)
                                    GetHuman.YuanCheng(i, j);
                    }
                }
                else if (Input.GetKeyDown(KeyCode.Alpha1 + i) && !Input.GetKey(KeyCode.V) && !Input.GetKey(KeyCode.G))
                {
                    // Without this bound, a digit beyond the current number of humans would index
                    // past Human.all.
                    if (i < Human.all.Count)
                        GetHuman.MuBiao(0, i);
                }
            }
        }
    }
    /// <summary>
    /// Does nothing unless NetGame.isLocal. It plays the startup cinematic only when the stored
    /// seen value is 0, sets the lobby level, starts the level and then connects to the local host.
    /// The empty catch swallows any exception, so steps already done stay applied.
    /// </summary>
    public static void ChuangJianFangJian()
    {
        try
        {
            if (NetGame.isLocal)
            {
                if ((int)StartupExperienceController.hasSeenStartupExperience.GetValue() == 0)
                {
                    StartupExperienceController.instance.PlayStartupCinematic(StartupExperienceController.instance.skipStartupPerformance);
                }

                Game.multiplayerLobbyLevel = "Eidola";
                WorkshopRepository.instance.DownloadMultiplayerLobbyLevel(Game.multiplayerLobbyLevel);

                // Cleared before connecting, so the local connection made below does not start
                // with isAlwaysHost set.
                NetGame.instance.transport.isAlwaysHost = false;
                RatingMenu.instance.Multiplayer_NetGame_onConnected();
                Game.StartLevel(null, 0);

                App.instance.NetConnectToLocalHost(StartupExperienceController.instance.skipStartupPerformance);
                // Only prints the prompt; nothing in this method reads a reply.
                NetChat.Print("创建房间为单机游戏? (0.是,1.否):");
            }
        }
        catch { }
    }
}
