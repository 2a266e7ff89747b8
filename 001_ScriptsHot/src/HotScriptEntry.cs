/*
 * Entry logs a fixed message, then logs the string from TestOutCall.getAString.
 */
using UnityEngine;

public class HotScriptEntry{
    public static void Entry(){
        Debug.Log("热更新c#代码，Entry v - 6");
        Debug.Log(ScriptsHot.TestOutCall.getAString());
    }
}
