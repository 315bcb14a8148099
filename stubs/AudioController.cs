// Stand-in for the audio toolkit's AudioController: keeps which music plays and each category's
// volume (there is no sound device here). AudioController outside the namespace is the same class.
using System.Collections.Generic;

namespace AudioToolkit
{
    public class AudioController
    {
        public static string music;
        public static readonly Dictionary<string, float> categoryVolumes = new Dictionary<string, float>();
        public static void PlayMusic(string audioID) { music = audioID; }
        public static void SetCategoryVolume(string name, float volume) { categoryVolumes[name] = volume; }
        public static float GetCategoryVolume(string name) { return categoryVolumes.TryGetValue(name, out var v) ? v : 1; }
    }
}

public class AudioController : AudioToolkit.AudioController { }
