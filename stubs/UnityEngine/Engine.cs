// Stand-in for UnityEngine's engine services: log, time, input, screen, level loading and the immediate GUI.
// The host sets time, input, the screen width and GUI input through the members marked as stand-in members.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Stand-in member for the host: the frame time in seconds.
        /// </summary>
        public static float unscaledDeltaTime;
        public static float timeScale = 1f;

        public static float deltaTime
        {
            get { return unscaledDeltaTime * timeScale; }
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;

        /// <summary>
        /// Stand-in members for the host: the mouse buttons and the named buttons ("Fire1", "Fire2") held.
        /// </summary>
        public static readonly HashSet<int> heldMouseButtons = new HashSet<int>();
        public static readonly HashSet<string> heldButtons = new HashSet<string>();

        public static bool GetMouseButton(int button)
        {
            return heldMouseButtons.Contains(button);
        }

        public static bool GetButton(string buttonName)
        {
            return heldButtons.Contains(buttonName);
        }
    }

    public static class Screen
    {
        public static int width;
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }

        /// <summary>
        /// Removes every scene object but those kept by DontDestroyOnLoad; the host then builds the level.
        /// </summary>
        public static void LoadLevel(int index)
        {
            foreach (GameObject gameObject in GameObject.scene.ToArray())
            {
                if (!gameObject.kept && !gameObject.prefab)
                {
                    Object.Destroy(gameObject);
                }
            }

            loadedLevel = index;
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }

    public class GUIStyle
    {
    }

    public static class GUI
    {
        /// <summary>
        /// Stand-in members for the host: the text typed into the text field, and the text of the button
        /// clicked, each for the next GUI pass.
        /// </summary>
        public static string typedText;
        public static string clickedButton;

        public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
        {
            string value = typedText ?? text;
            typedText = null;
            return value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (clickedButton != text)
            {
                return false;
            }

            clickedButton = null;
            return true;
        }
    }
}
