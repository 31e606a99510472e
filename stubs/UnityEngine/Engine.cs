// Stand-in for the Unity engine, not Unity itself: random numbers, input, time, on-screen labels and level loading,
// written from what the game's scripts call; the example host sets what they read.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Random
    {
        static readonly System.Random source = new System.Random();

        //Both ends can come out
        public static float Range(float min, float max)
        {
            return (float) (min + (max - min) * (source.Next() / (double) (int.MaxValue - 1)));
        }

        //max is left out, min comes out when the two are equal, and min > max draws from (max, min]
        public static int Range(int min, int max)
        {
            return min <= max ? source.Next(min, max) : source.Next(max + 1, min + 1);
        }
    }

    public static class Input
    {
        public static readonly Dictionary<string, float> held = new Dictionary<string, float>();   //set by the host

        public static float GetAxis(string axisName)
        {
            float value;
            held.TryGetValue(axisName, out value);
            return value;
        }

        public static bool GetButton(string buttonName)
        {
            return GetAxis(buttonName) != 0;
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    public class GUI
    {
        //The screen is standard output
        public static void Label(Rect position, string text)
        {
            System.Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "label {0} {1} {2}", position.x, position.y, text));
        }
    }

    public static class Application
    {
        public static string levelToLoad;   //loaded anew by the host at the end of the frame

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }
    }
}

//Named by three scripts, which use nothing in it; a namespace is only seen from another assembly through a type
namespace UnityEngine.UI
{
    internal class Nothing
    {
    }
}
