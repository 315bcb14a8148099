// Stand-in for the game's ad, share and rate service (not rebuilt): each call only records and
// prints which request was made.
using System;
using System.Collections.Generic;

public static class MyAdvertisement
{
    public static readonly List<string> requests = new List<string>();
    static void Request(string what) { requests.Add(what); Console.WriteLine("[ad service] " + what); }

    public static void a() { Request("init"); }
    public static void ShareFace() { Request("share"); }
    public static void RateGoogle() { Request("rate"); }
    public static void ShowFullNormal() { Request("full-screen ad"); }
    public static void ShowFullWhenExit() { Request("exit full-screen ad"); }
    public static void ShowQuangCao() { Request("exit banner ad"); }
}
