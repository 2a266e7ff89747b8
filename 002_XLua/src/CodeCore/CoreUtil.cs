using System.IO;
using UnityEngine;

namespace CodeCore
{
    /// <summary>
    /// The game's file helpers.
    /// </summary>
    public static class CoreUtil
    {
        /// <summary>
        /// Writes the bytes to a file under the game's document folder, creating its folders.
        /// </summary>
        public static void WriteDocFile(string file, byte[] data)
        {
            string path = Path.Combine(Application.persistentDataPath, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
        }
    }
}
