// Stand-in for FMOD for Unity's RuntimeManager and RuntimeUtils: banks held by name, events found by path.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FMOD.Studio;
using UnityEngine;

namespace FMODUnity
{
    /// <summary>
    /// Banks are loaded from TextAssets in this stand-in's own format: one event a line, its path and its
    /// length in seconds ("event:/ui/click 0.25"). An event plays once for its length.
    /// </summary>
    public static class RuntimeManager
    {
        private static readonly Dictionary<string, EventDescription[]> s_Banks = new Dictionary<string, EventDescription[]>();

        public static void LoadBank(TextAsset asset, bool loadSamples = false)
        {
            s_Banks[asset.name] = asset.text.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                .Select(parts => new EventDescription(parts[0], float.Parse(parts[1], CultureInfo.InvariantCulture)))
                .ToArray();
        }

        public static void UnloadBank(TextAsset asset) => s_Banks.Remove(asset.name);

        /// <summary>The event of that path in a loaded bank; EventNotFoundException when no loaded bank holds it.</summary>
        public static EventDescription GetEventDescription(string path)
        {
            return s_Banks.Values.SelectMany(events => events).FirstOrDefault(e => e.Path == path)
                ?? throw new EventNotFoundException(path);
        }

        public static EventInstance CreateInstance(string path)
        {
            GetEventDescription(path).createInstance(out EventInstance instance);
            return instance;
        }
    }

    public static class RuntimeUtils
    {
        public static FMOD.ATTRIBUTES_3D To3DAttributes(Vector3 pos)
        {
            return new FMOD.ATTRIBUTES_3D { position = new FMOD.VECTOR { x = pos.x, y = pos.y, z = pos.z } };
        }
    }

    public class EventNotFoundException : Exception
    {
        public string Path;

        public EventNotFoundException(string path)
            : base("[FMOD] Event not found: '" + path + "'")
        {
            Path = path;
        }
    }
}
