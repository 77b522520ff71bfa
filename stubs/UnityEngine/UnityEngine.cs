// Stand-in for the Unity engine: only the members the mod calls, plain. The host (example, tests)
// sets the keys held in each frame through Input.NextFrame and then calls the mod's Update.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public Transform transform = new Transform();
    }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    // Unity's own numbers, so that Alpha1 + i, Keypad1 + i and Mouse0 + n land where they do there.
    public enum KeyCode
    {
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        B = 98, F = 102, G, H, R = 114, V = 118,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        PageUp = 280, PageDown,
        F2 = 283, F3, F4, F5, F6, F7, F10 = 291, F11,
        LeftShift = 304, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
    }

    public static class Input
    {
        private static HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        // The host's call: these keys are held in the next frame, all others are up.
        public static void NextFrame(IEnumerable<KeyCode> keys)
        {
            heldBefore = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key) && !heldBefore.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return GetKeyDown(KeyCode.Mouse0 + button);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color white
        {
            get { return new Color(1f, 1f, 1f); }
        }

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class ColorUtility
    {
        public static string ToHtmlStringRGB(Color color)
        {
            return Byte(color.r) + Byte(color.g) + Byte(color.b);
        }

        // #RGB, #RRGGBB or #RRGGBBAA; anything else gives false.
        public static bool TryParseHtmlString(string html, out Color color)
        {
            color = default(Color);
            if (html == null || !html.StartsWith("#")) return false;
            string hex = html.Substring(1);
            if (hex.Length == 3) hex = "" + hex[0] + hex[0] + hex[1] + hex[1] + hex[2] + hex[2];
            if (hex.Length == 6) hex += "FF";
            uint value;
            if (hex.Length != 8 || !uint.TryParse(hex, System.Globalization.NumberStyles.AllowHexSpecifier, null, out value))
                return false;
            color = new Color((value >> 24) / 255f, (value >> 16 & 255) / 255f, (value >> 8 & 255) / 255f, (value & 255) / 255f);
            return true;
        }

        private static string Byte(float channel)
        {
            return ((int)Math.Round(Math.Clamp(channel, 0f, 1f) * 255f)).ToString("X2");
        }
    }
}
