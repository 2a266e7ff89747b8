// Stand-in for the engine's AudioClip: read from a .wav file, its length taken from the header.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        /// <summary>Seconds of sound: the data chunk's size over the bytes per second of the fmt chunk.</summary>
        public float length { get; private set; }

        /// <summary>Reads a RIFF/WAVE file; null when it is not one.</summary>
        internal static Object ReadFile(string file, Type type)
        {
            byte[] bytes = File.ReadAllBytes(file);
            if (bytes.Length < 12 || Encoding.ASCII.GetString(bytes, 0, 4) != "RIFF" || Encoding.ASCII.GetString(bytes, 8, 4) != "WAVE")
            {
                return null;
            }
            int byteRate = 0;
            for (int at = 12; at + 8 <= bytes.Length; at += 8 + BitConverter.ToInt32(bytes, at + 4))
            {
                string chunk = Encoding.ASCII.GetString(bytes, at, 4);
                if (chunk == "fmt ")
                {
                    byteRate = BitConverter.ToInt32(bytes, at + 16);
                }
                else if (chunk == "data" && byteRate > 0)
                {
                    return new AudioClip { length = (float)BitConverter.ToInt32(bytes, at + 4) / byteRate };
                }
            }
            return null;
        }
    }
}
