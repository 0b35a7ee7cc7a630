using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's host part: loads the scene, then reads typed commands, one a line; each applies
/// its input and runs one frame. It ends at the end of its input, or when the game quits.
/// </summary>
public static class Program
{
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    public static void Main()
    {
        Scene.Build();
        string line;
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            try { Command(line); }
            catch (Exception e) { Console.WriteLine(e.Message); }
        }
    }

    public static void Command(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        var frames = 1;
        switch (w[0])
        {
            case "move": Input.mousePosition = new Vector3(Number(w[1]), Number(w[2]), 0f); break;
            case "click": Input.buttonsDown.Add(0); break;
            case "hold": Input.buttonsHeld.Add(int.Parse(w[1])); Input.buttonsDown.Add(int.Parse(w[1])); break;
            case "release": Input.buttonsHeld.Remove(int.Parse(w[1])); break;
            case "key": Input.keysDown.Add(Enum.Parse<KeyCode>(w[1])); break;
            case "axis": Input.axes[string.Join(" ", w[1..^1])] = Number(w[^1]); break;
            case "wait": frames = int.Parse(w[1]); break;
            case "press": Find(w[1]).SendMessage(w[2], w.Length > 3 ? Scene.clips[w[3]] : null); break;
            case "toggle": var o = Find(w[1]); o.SetActive(!o.activeSelf); break;
            case "show": Show(); break;
            default: throw new ArgumentException("unknown command: " + w[0]);
        }
        for (int i = 0; i < frames && !Application.isQuitting; i++) Engine.Frame();
    }

    static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object " + name);

    /// <summary>What a screen would show of every object.</summary>
    static void Show()
    {
        Console.WriteLine($"time {Time.time.ToString("F2", CultureInfo.InvariantCulture)} timeScale {Time.timeScale.ToString(CultureInfo.InvariantCulture)}");
        foreach (var o in Engine.objects)
        {
            var s = $"{o.name}: {(o.activeInHierarchy ? "on" : "off")} at {o.transform.position} facing {o.transform.forward}";
            if (o.GetComponent<Slider>() is Slider slider) s += " slider " + slider.value.ToString("F2", CultureInfo.InvariantCulture);
            if (o.GetComponent<Image>() is Image image) s += " image " + image.sprite?.name;
            if (o.GetComponent<SpriteRenderer>() is SpriteRenderer sr) s += " sprite " + sr.sprite?.name;
            if (o.GetComponent<AudioSource>() is AudioSource audio) s += " volume " + audio.volume.ToString("F2", CultureInfo.InvariantCulture);
            Console.WriteLine(s);
        }
    }
}
