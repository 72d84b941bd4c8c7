// Stand-in for what Unity itself does for the game: it loads the boot scene (built here in code, as the
// scene file would hold it), ends the version check by calling StartUpScene.StartUp(), runs the frames at
// about 30 a second and turns typed commands into the taps and keys NGUI would receive.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Player
{
    public static class Host
    {
        public const float FrameTime = 1f / 30f;
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static double nextFrame;

        /// <summary>Set by the command "quit".</summary>
        public static bool Quit { get; private set; }

        /// <summary>
        /// Builds the boot scene (objects made inactive, given their components, then switched on, as a
        /// scene load wakes them) and calls StartUpScene.StartUp(). Game scripts are found by name in the
        /// game's assembly, as a scene file names them.
        /// </summary>
        public static void Boot()
        {
            EngineLoop.Reset();
            Quit = false;

            GameObject uiRoot = Root("UIRoot", "UIRoot");
            uiRoot.tag = "uiroot";
            Child(uiRoot, "UICamera", "Camera", "UICamera", "JARUtilTools");
            GameObject common = Child(uiRoot, "CommonCell");
            Child(common, "levelUpCell", "UILabel");
            Child(Child(common, "fingerEffect"), "finger");

            GameObject world = Root("World", "HttpHelper", "GameFightMgr");
            Child(world, "CreateMgr", "-CreateEnemyMgr");
            Child(world, "HeroMgr", "-HeroCreateMgr");
            Child(world, "LevelMgr", "-LevelMgr");
            Child(world, "HomeMgr", "-HomeMgr");
            Child(world, "GuideMgr", "-GuideMgr");
            GameObject walk = Child(world, "WalkPos");
            Points(walk, "left_", 0, 8); Points(walk, "right_", 0, 8);
            Points(walk, "leftFight_", 0, 4); Points(walk, "rightFight_", 0, 4);
            Points(walk, "enemy_", 0, 12); Points(walk, "hero_", 1, 11); Points(walk, "home_", 0, 12);
            Child(world, "DropLayer");
            GameObject bg = Child(world, "Bg");
            Child(bg, "level_bg");
            Child(bg, "level_bg_home");

            GameObject scene = Root("Scene");
            Child(Child(scene, "Cameras"), "SceneCamera", "Camera");
            GameObject version = Child(scene, "VersionUpdate");
            Child(version, "tip", "UILabel");
            Child(version, "progress", "UISlider");
            version.SetActive(false);
            Component startUp = Add(scene, "Scene.StartUpScene");

            uiRoot.SetActive(true);
            world.SetActive(true);
            scene.SetActive(true);
            if (startUp != null)
            {
                startUp.SendMessage("StartUp");
            }
            nextFrame = clock.Elapsed.TotalSeconds;
        }

        static GameObject Root(string name, params string[] components)
        {
            GameObject go = new GameObject(name);
            go.SetActive(false);
            foreach (string c in components) Add(go, c);
            return go;
        }

        static GameObject Child(GameObject parent, string name, params string[] components)
        {
            GameObject go = new GameObject(name);
            go.transform.parent = parent.transform;
            foreach (string c in components) Add(go, c);
            return go;
        }

        static void Points(GameObject parent, string prefix, int first, int count)
        {
            for (int i = first; i < first + count; i++) Child(parent, prefix + i);
        }

        /// <summary>Adds the component named (a leading '-' adds it switched off); an unknown name is logged.</summary>
        static Component Add(GameObject go, string name)
        {
            bool off = name.StartsWith("-");
            name = name.TrimStart('-');
            Type type = Type.GetType(name + ", Game") ?? Type.GetType("UnityEngine." + name + ", UnityEngine");
            if (type == null)
            {
                Console.Error.WriteLine("boot scene: no component " + name + " for " + go.name);
                return null;
            }
            Component c = go.AddComponent(type);
            if (off) ((Behaviour)c).enabled = false;
            return c;
        }

        /// <summary>Runs one frame, then waits out the rest of its 1/30 s.</summary>
        public static void Frame()
        {
            EngineLoop.Run(FrameTime, FrameTime);
            nextFrame += FrameTime;
            double wait = nextFrame - clock.Elapsed.TotalSeconds;
            if (wait > 0) Thread.Sleep(TimeSpan.FromSeconds(wait));
            else if (wait < -0.5) nextFrame = clock.Elapsed.TotalSeconds;
        }

        /// <summary>Runs one command line and returns what it prints (empty for most).</summary>
        public static string Execute(string line)
        {
            line = (line ?? "").Trim();
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp);
            string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            switch (cmd)
            {
                case "": return "";
                case "show": return Show();
                case "wait":
                    float seconds;
                    if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return "wait SECONDS";
                    for (int i = 0; i < Mathf.RoundToInt(seconds / FrameTime); i++) Frame();
                    return "";
                case "quit": Quit = true; return "";
                case "click": return Send(arg, "OnClick", null);
                case "press": return Send(arg, "OnPress", true);
                case "release": return Send(arg, "OnPress", false);
                case "type":
                    int tp = arg.IndexOf(' ');
                    string path = tp < 0 ? arg : arg.Substring(0, tp);
                    GameObject go = Find(path);
                    UIInput input = go == null ? null : go.GetComponent<UIInput>();
                    if (input == null) return "no input: " + path;
                    input.value = tp < 0 ? "" : arg.Substring(tp + 1);
                    input.Submit();
                    return "";
                case "tap": return Tap(arg);
                case "drag":
                    string[] d = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    float dx, dy;
                    if (d.Length != 3 || !float.TryParse(d[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
                        || !float.TryParse(d[2], NumberStyles.Float, CultureInfo.InvariantCulture, out dy)) return "drag PATH DX DY";
                    // As NGUI, a drag ends with OnDragEnd when the finger lifts.
                    string dragged = Send(d[0], "OnDrag", new Vector2(dx, dy));
                    return dragged.Length > 0 ? dragged : Send(d[0], "OnDragEnd", null);
                default: return "commands: show, click PATH, press PATH, release PATH, type PATH TEXT, tap PATH, drag PATH DX DY, wait SECONDS, quit";
            }
        }

        /// <summary>The active object at PATH under UIRoot, or at a full path from the root.</summary>
        public static GameObject Find(string path)
        {
            path = path.Trim('/');
            return path.Length == 0 ? null : GameObject.Find("/UIRoot/" + path) ?? GameObject.Find("/" + path);
        }

        // As NGUI's UICamera: an object whose collider is switched off gets no event.
        static string Send(string path, string message, object value)
        {
            GameObject go = Find(path);
            if (go == null) return "no object: " + path;
            foreach (Collider c in go.GetComponents<Collider>()) if (!c.enabled) return "";
            go.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
            return "";
        }

        /// <summary>The mouse pressed for a frame, then released for one, over the object's place as the
        /// scene camera shows it.</summary>
        static string Tap(string path)
        {
            GameObject go = Find(path);
            if (go == null) return "no object: " + path;
            Vector3 at = GameObject.Find("/Scene/Cameras/SceneCamera").GetComponent<Camera>().WorldToScreenPoint(go.transform.position);
            Input.SetMouse(at, true);
            Frame();
            Input.SetMouse(at, false);
            Frame();
            return "";
        }

        /// <summary>
        /// The screen as text: the start screen's VersionUpdate while it shows, then each active window
        /// under UIRoot (the boot scene's own UICamera and CommonCell left out) as an indented tree.
        /// </summary>
        public static string Show()
        {
            StringBuilder sb = new StringBuilder();
            GameObject version = GameObject.Find("/Scene/VersionUpdate");
            if (version != null) Tree(sb, version.transform, 0);
            GameObject root = GameObject.Find("/UIRoot");
            if (root != null)
            {
                for (int i = 0; i < root.transform.childCount; i++)
                {
                    Transform win = root.transform.GetChild(i);
                    if (win.name != "UICamera" && win.name != "CommonCell") Tree(sb, win, 0);
                }
            }
            return sb.ToString().TrimEnd('\n');
        }

        static void Tree(StringBuilder sb, Transform t, int depth)
        {
            if (!t.gameObject.activeSelf) return;
            sb.Append(' ', depth * 2).Append(t.name);
            foreach (Component c in t.gameObject.GetComponents<Component>())
            {
                if (c is UILabel label) sb.Append("  label=\"").Append(label.text).Append('"');
                else if (c is UISprite sprite && !string.IsNullOrEmpty(sprite.spriteName)) sb.Append("  sprite=").Append(sprite.spriteName);
                else if (c is UIInput input) sb.Append("  input=\"").Append(input.value).Append('"');
                else if (c is UIProgressBar bar) sb.Append("  value=").Append(bar.value.ToString("0.##", CultureInfo.InvariantCulture));
                else if (c is UIToggle toggle) sb.Append("  toggle=").Append(toggle.value ? "on" : "off");
            }
            sb.Append('\n');
            for (int i = 0; i < t.childCount; i++) Tree(sb, t.GetChild(i), depth + 1);
        }
    }
}
