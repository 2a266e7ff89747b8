/*
 * Forwards dynamic resource requests and cancellations from C# to Lua handlers held in static
 * delegates. It also parses dotted version text into three integers that can be compared.
 */
using System;
using UnityEngine;
using XLua;

namespace HotUpdate
{
    /// <summary>
    /// Dynamic resource download interface.
    /// </summary>
    [LuaCallCSharp]
    public class DynamicRes
    {
        private static DynamicRes _ins;

        public static DynamicRes Ins
        {
            get
            {
                if (_ins == null)
                {
                    _ins = new DynamicRes();
                }

                return _ins;
            }
        }

        /// <summary>
        /// Assigned from Lua; while it is null, TryGetFile and TryGetFiles do nothing and the
        /// passed callbacks never run.
        /// </summary>
        public static Action<string[], Action, Action, bool> trygetluafunc;

        public void TryGetFile(string url, Action fcb, Action pcb, bool doCb)
        {
            TryGetFiles(new string[] { url }, fcb, pcb, doCb);
        }

        public void TryGetFiles(string[] urls, Action fcb, Action pcb, bool doCb)
        {
            if (trygetluafunc != null)
            {
                trygetluafunc(urls, fcb, pcb, doCb);
            }
        }

        /// <summary>
        /// Lua handler for Undo; as with trygetluafunc, a null value makes the call a no-op.
        /// </summary>
        public static Action<Action> undoluafunc;

        public void Undo(Action cb)
        {
            if (undoluafunc != null)
            {
                undoluafunc(cb);
            }
        }
    }

    // Version number
    public class VersionCode
    {
        public string Code = "1.0.0";
        public int a = 1, b, c;

        public VersionCode()
        {
        }

        public VersionCode(VersionCode v2)
        {
            Code = v2.Code;
            a = v2.a;
            b = v2.b;
            c = v2.c;
        }

        /// <summary>
        /// Parses UTF-8 text such as "2.5" into a=2, b=5, c=0; missing or non-numeric parts keep
        /// their defaults, so "x.3" gives a=1, b=3. Null bytes leave the default "1.0.0".
        /// </summary>
        public VersionCode(byte[] bytes)
        {
            if (bytes == null)
            {
                return;
            }

            Code = System.Text.Encoding.UTF8.GetString(bytes);
            string[] arr = Code.Split('.');
            a = TryParse(arr, 0, a);
            b = TryParse(arr, 1, b);
            c = TryParse(arr, 2, c);
        }

        public int TryParse(string[] codes, int i, int deV)
        {
            int length = codes.Length;
            if (i >= length)
            {
                return deV;
            }

            int res;
            if (!int.TryParse(codes[i], out res))
            {
                return deV;
            }

            return res;
        }

        public override string ToString()
        {
            return Code;
        }

        /// <summary>
        /// Tests the text, not the numbers, so a real version "1.0.0" also counts as null, while
        /// "1.0", with the same numbers, does not.
        /// </summary>
        public bool IsNull()
        {
            return Code == "1.0.0";
        }

        // this >= v2
        public bool Reach(VersionCode v2)
        {
            // Compares a, then b, then c, and equal versions return true: 1.3.0 reaches 1.2.9, but
            // 1.2.3 does not reach 1.2.4.
            if (a < v2.a)
            {
                return false;
            }
            else if (a > v2.a)
            {
                return true;
            }

            if (b < v2.b)
            {
                return false;
            }
            else if (b > v2.b)
            {
                return true;
            }

            if (c < v2.c)
            {
                return false;
            }

            return true;
        }

        public int SubCode()
        {
            return b;
        }
    }
}
