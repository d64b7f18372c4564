// Stand-in for the Unity engine and its player: only what GameController uses.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

namespace UnityEngine {
    public class MonoBehaviour {
        public static void print(object message) { Console.WriteLine(message); }
    }
    public class GameObject {
        public bool activeSelf;
        public void SetActive(bool value) { activeSelf = value; }
    }
    public enum KeyCode { Escape = 27 }
    public static class Input {
        public static KeyCode key;
        /// <summary>
        /// True whenever the stored key matches, rather than only on the frame a key goes down as
        /// in Unity.
        /// </summary>
        public static bool GetKeyDown(KeyCode k) { return key == k; }
    }
    public static class Application {
        public static bool quit;
        /// <summary>
        /// Only sets a flag that Main's loop polls, where Unity closes the player.
        /// </summary>
        public static void Quit() { quit = true; }
    }
    public static class Time { public static float deltaTime; }
    public static class Mathf {
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
    }
}
namespace UnityEngine.UI {
    public class Text { public string text; }
}

public class Player {
    GameController game = new GameController { tempoText = new Text(), counterText = new Text(), okImage = new GameObject() };

    public string Frame(char key, float deltaTime) {
        if (key == ' ') game.Tap();
        if (key == 'r') game.Reset();
        Input.key = (KeyCode)key;
        Time.deltaTime = deltaTime;
        typeof(GameController).GetMethod("Update", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null);
        return game.counterText.text + " " + game.tempoText.text + (game.okImage.activeSelf ? " OK" : "");
    }

    static void Main() {
        var player = new Player();
        var clock = Stopwatch.StartNew();
        while (!Application.quit) {
            char key = Console.KeyAvailable ? Console.ReadKey(true).KeyChar : '\0';
            string screen = player.Frame(key, (float)clock.Elapsed.TotalSeconds);
            clock.Restart();
            if (key != 0) Console.WriteLine(screen);
            Thread.Sleep(10);
        }
    }
}
