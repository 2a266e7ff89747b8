using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's bootstrap: loads the hot-update assembly and calls its entry, as the game's loader does.
/// </summary>
public class GameMain : MonoBehaviour
{
    void Awake()
    {
        Assembly hotUpdate = Assembly.Load("ScriptsHot");
        hotUpdate.GetType("HotScriptEntry").GetMethod("Entry").Invoke(null, null);
    }
}
