// The start: loads the first scene and runs the player loop; each line of standard input is a
// tap "object-path method [argument]" (sent as GameObject.SendMessage sends it; an object argument
// is named by its path) or one of: wait <seconds>, touch <x> <y> (a press and release at a world
// point), drag <x1> <y1> <x2> <y2>, key <KeyCode>, click <path>[#n], gui [button label], type <text>,
// show <path>, pause, resume, pref <key>, quit. A line that cannot be carried out says why. A playing
// video covers the screen: it takes only key Escape (closing it early), and wait, show, pref, pause,
// resume and quit go on.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Scenes.Start();
            Engine.Step();
            string line;
            while (!Engine.QuitRequested && (line = Console.In.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                Console.WriteLine("> " + line);
                try { Command(line); }
                catch (Exception e) { Console.WriteLine("cannot: " + e.Message); }
            }
            Scenes.Quit();
            return 0;
        }

        /// <summary>One line of input; the loop runs a frame after it.</summary>
        public static void Command(string line)
        {
            string[] p = line.Split(' ', 5, StringSplitOptions.RemoveEmptyEntries);
            float F(int i) => float.Parse(p[i], CultureInfo.InvariantCulture);
            if (AMR.AMRSDK.VideoPlaying && !Uncovered.Contains(p[0]))
            {
                Console.WriteLine(line == "key Escape" ? "the back key closes the video" : "covered: a video is playing (key Escape closes it)");
                if (line == "key Escape") { AMR.AMRSDK.CloseVideo(); Engine.Step(); }
                return;
            }
            if (p[0] != "type") { GUILayout.Type(null); InputField.Focused?.DeactivateInputField(); }
            switch (p[0])
            {
                case "wait": Engine.Run(F(1)); return;
                case "touch": Touch(new Vector3(F(1), F(2), 0)); return;
                case "drag": Drag(Camera.main.WorldToScreenPoint(new Vector3(F(1), F(2))), Camera.main.WorldToScreenPoint(new Vector3(F(3), F(4)))); return;
                case "key":
                    var key = (KeyCode)Enum.Parse(typeof(KeyCode), p[1]);
                    Input.Press(key); Engine.Step(); Input.Release(key); break;
                case "click":
                    string[] at = line.Substring(6).Split('#');
                    GameObject pressed = GameObject.Find(at[0]) ?? throw new ArgumentException("no active object at " + at[0]);
                    if (at.Length > 1) pressed = pressed.transform.parent.Cast<Transform>().Where(t => t.name == pressed.name && t.gameObject.activeSelf).ElementAt(int.Parse(at[1]) - 1).gameObject;
                    foreach (var h in pressed.GetComponents<IPointerClickHandler>()) h.OnPointerClick(new PointerEventData());
                    break;
                case "gui" when p.Length == 1: Console.WriteLine(string.Join(" | ", GUILayout.Shown)); return;
                case "gui": GUILayout.Press(line.Substring(4)); break;
                case "type": if (InputField.Focused is InputField field) field.text = line.Substring(5); else GUILayout.Type(line.Substring(5)); break;
                case "show":
                    GameObject shown = Engine.At(line.Substring(5)) ?? throw new ArgumentException("no object at " + line.Substring(5));
                    Console.WriteLine((shown.activeInHierarchy ? "active" : "inactive") + string.Concat(shown.GetComponentsInChildren<Text>().Select(t => "\n  " + t.name + ": " + t.text)));
                    return;
                case "pause": Engine.Broadcast("OnApplicationPause", true); break;
                case "resume": Engine.Broadcast("OnApplicationPause", false); break;
                case "pref": Console.WriteLine(p[1] + " = " + Pref(p[1])); return;
                case "quit": Application.Quit(); return;
                default:
                    // The object's path may hold spaces ("Main Camera/Change OnMouseDown").
                    string[] words = line.Split(' ');
                    GameObject target = null;
                    int w = words.Length - 1;
                    for (; w > 0 && target == null; w--) target = GameObject.Find(string.Join(" ", words, 0, w));
                    if (target == null) { Console.WriteLine("no active object in: " + line); break; }
                    w += 2;
                    if (PayBridge.Contains(words[w - 1])) { Console.WriteLine("refused: payments come only from the pay bridge, which in this build never reports one"); return; }
                    if (words[w - 1].StartsWith("OnMouse") && target.GetComponents<Collider2D>().Any(c => !c.enabled)) { Console.WriteLine("no tap: its collider is off"); return; }
                    if (w < words.Length) target.SendMessage(words[w - 1], string.Join(" ", words, w, words.Length - w));
                    else target.SendMessage(words[w - 1]);
                    break;
            }
            Engine.Step();
        }

        /// <summary>The callbacks only a real payment reaches: the Java pay bridge's, and the grant they (and the store's ProcessPurchase) call.</summary>
        static readonly string[] PayBridge = { "successPurchase", "restorePurchaser", "successCallback", "PurchaseSuccededInit" };
        /// <summary>The lines a playing video does not cover.</summary>
        static readonly string[] Uncovered = { "wait", "show", "pref", "pause", "resume", "quit" };

        static string Pref(string key) =>
            PlayerPrefs.GetString(key, null) ?? (PlayerPrefs.GetFloat(key, float.NaN) is float f && !float.IsNaN(f) ? f.ToString(CultureInfo.InvariantCulture) : PlayerPrefs.GetInt(key).ToString());

        /// <summary>A finger down and up at a world point (a short hold, as a tap).</summary>
        public static void Touch(Vector3 world)
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(world);
            Input.Press(KeyCode.Mouse0);
            Engine.Step();
            Engine.Step();
            Input.Release(KeyCode.Mouse0);
            Engine.Step();
        }

        /// <summary>A finger pressed at a screen point, moved to another over 20 frames and lifted.</summary>
        static void Drag(Vector3 from, Vector3 to)
        {
            Input.mousePosition = from;
            Input.Press(KeyCode.Mouse0);
            for (int i = 1; i <= 20; i++) { Engine.Step(); Input.mousePosition = Vector3.Lerp(from, to, i / 20f); }
            Engine.Step();
            Input.Release(KeyCode.Mouse0);
            Engine.Step();
        }
    }
}
