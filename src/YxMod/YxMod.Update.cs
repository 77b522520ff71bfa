using UnityEngine;

public partial class YxMod : MonoBehaviour
{
    // Set by the host like any MonoBehaviour setting: this machine runs the mod's server commands.
    public bool YxModServer;
    public bool GetHuman_Ont;

    // The engine calls this every frame.
    private void Update()
    {
        KuaiJieJian_Update();
    }
}
