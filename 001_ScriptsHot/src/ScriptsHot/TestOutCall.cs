/*
 * Supplies a fixed string through a static method, which HotScriptEntry.Entry logs.
 */
using UnityEngine;

namespace ScriptsHot{
    public class TestOutCall{
        public static string getAString(){
            return "A String one!";
        }
    }
}
