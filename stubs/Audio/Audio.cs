// Stand-in for the audio plug-ins (AudioCenter for sound effects, BgmManager for music, namespace
// Sound): a device that plays nothing and prints what would play, one `se NAME` or `bgm NAME` line.
using System.Collections.Generic;
using UnityEngine;

namespace Sound
{
    // The scripts only name this namespace; a namespace without a type is not in an assembly.
    internal static class Marker { }
}

public static class AudioCenter
{
    private static readonly List<string> sounds = new List<string>();

    public static int loadSound(string name)
    {
        if (!sounds.Contains(name)) sounds.Add(name);
        return sounds.IndexOf(name);
    }

    public static void playSound(int id)
    {
        Engine.Print("se " + (id >= 0 && id < sounds.Count ? sounds[id] : id.ToString()));
    }
}

/// <summary>One music channel: Play2 plays a track, Play3 sets one without playing it (music
/// off), Pause stops hearing it, RePlay plays it again; a track is printed when it starts to be
/// heard.</summary>
public class BgmManager
{
    private static BgmManager instance;
    private string current;

    public static BgmManager Instance { get { return instance ?? (instance = new BgmManager()); } }

    public void Play2(string name) { current = name; Engine.Print("bgm " + name); }
    public void Play3(string name) { current = name; }
    public void RePlay() { if (current != null) Engine.Print("bgm " + current); }
    public void Pause() { }
    public void Stop() { current = null; }
    public void Stop2() { current = null; }
    public void StopImmediately() { current = null; }
}
