// Does the Unity player's part: loads the menu (scene 0), then plays the moves typed on standard
// input, one a line: wait S, click NAME, press NAME, release NAME, drag NAME TARGET, show NAME.
// Each move but wait takes one frame.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Scene 0 is loaded before any move is read, so every name below is looked up in that
        // scene.
        Player.Load(0);
        Run(Console.In);
    }

    public static void Run(TextReader moves)
    {
        string line;
        while ((line = moves.ReadLine()) != null)
        {
            // Dropping empty entries lets a move carry extra spaces, and a blank line gives no
            // words and is skipped.
            string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (word.Length == 0) continue;
            if (word[0] == "wait")
            {
                // The invariant culture makes "0.5" parse the same whatever the machine's locale.
                Player.Frames(float.Parse(word[1], CultureInfo.InvariantCulture));
                continue;
            }
            // Every word after the verb must name an object, so for "drag a b" both a and b are
            // checked, and missing holds the first one that is absent.
            var missing = word.Skip(1).FirstOrDefault(name => GameObject.Find(name) == null);
            // A bare verb such as "click" fails the length test with missing still null, so its
            // message shows an empty name.
            if (word.Length < 2 || missing != null)
            {
                Console.WriteLine("no object " + missing + " for: " + line);
                continue;
            }
            GameObject go = GameObject.Find(word[1]);
            switch (word[0])
            {
                case "click": Player.Press(go); Player.Release(go); break;
                case "press": Player.Press(go); break;
                case "release": Player.Release(go); break;
                // The target is the last word, so any words between source and target are checked
                // but otherwise ignored.
                case "drag": Player.Drag(go, GameObject.Find(word.Last()).transform.position); break;
                case "show": Console.WriteLine(Show(go)); break;
                default: Console.WriteLine("unknown move: " + line); break;
            }
            // Advancing one frame after each move lets tweens and Update methods react before the
            // next line is read.
            Player.Frames(Time.deltaTime);
        }
    }

    static string Show(GameObject go)
    {
        var t = go.transform;
        var sprite = go.GetComponent<tk2dSprite>();
        // The angle is the local z Euler angle to at most two decimals, and colour and order
        // appear only when a tk2dSprite is present.
        return go.name + " at " + t.position + (t.parent ? " in " + t.parent.name : "") + ", turned " + t.localRotation.eulerAngles.z.ToString("0.##", CultureInfo.InvariantCulture)
            + ", scale " + t.localScale + (sprite ? ", colour " + sprite.color + ", order " + sprite.SortingOrder : "")
            + ", tag " + go.tag + ", components: " + string.Join(" ", go.GetComponents<Component>().Select(c => c.GetType().Name));
    }
}
