/*
 * Runs the game from the console: Start fills the build list with the menu, level and victory
 * builders, requests scene 0 and steps one frame, then Main reads lines until input ends or
 * Application.Quit sets quitRequested. Execute turns each line into frame steps, an axis or mouse
 * state that scripts read in later frames, or a call of a public method on the active ButtonsC or
 * Replay.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part: fills the build list with the scenes, steps the frames and reads typed
/// commands that stand in for the keyboard, the mouse and the UI buttons.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            Execute(line);
        }
    }

    public static void Start()
    {
        // Lets float.TryParse and the F2 output use a dot whatever the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        SceneManager.buildList = new List<Action> { () => Scenes.Buttons("Menu"), Scenes.Level, () => Scenes.Buttons("Victory") };
        SceneManager.LoadScene(0);
        // LoadScene only marks scene 0 pending; this Step builds it at the end of the frame.
        PlayerLoop.Step();
    }

    public static void Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float value = 0f;
        bool number = words.Length > 1 && float.TryParse(words[words.Length - 1], out value);
        if (words.Length == 2 && words[0] == "wait" && number && value >= 0f)
        {
            // Seconds become whole frames of the fixed deltaTime: "wait 1" is 1 / 0.02 = 50 steps.
            int frames = (int)Math.Round(value / Time.deltaTime);
            for (int frame = 0; frame < frames; frame++)
            {
                PlayerLoop.Step();
            }
            Show();
        }
        else if (words.Length == 3 && words[0] == "axis" && (words[1] == "Horizontal" || words[1] == "Vertical") && number && Math.Abs(value) <= 1f)
        {
            Input.SetAxis(words[1], value);
        }
        else if (words.Length == 3 && words[0] == "mouse" && (words[1] == "0" || words[1] == "1") && (words[2] == "down" || words[2] == "up"))
        {
            Input.SetMouseButton(int.Parse(words[1]), words[2] == "down");
        }
        else if (words.Length == 3 && words[0] == "click" && Button(words[1]) is MonoBehaviour button
            && button.GetType().GetMethod(words[2], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) is MethodInfo method)
        {
            // Only public instance methods declared on the button's own class are found, and they
            // are called with no arguments.
            method.Invoke(button, null);
        }
        else
        {
            // Also reached for a negative wait, an axis outside -1..1, or an unknown component or
            // method.
            Console.WriteLine("can't read: " + line);
        }
    }

    // The active ButtonsC or Replay, whose public methods the UI buttons call.
    static MonoBehaviour Button(string component)
    {
        if (component == "ButtonsC")
        {
            return UnityEngine.Object.FindObjectOfType<ButtonsC>();
        }
        if (component == "Replay")
        {
            return UnityEngine.Object.FindObjectOfType<Replay>();
        }
        return null;
    }

    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().buildIndex + ", time " + Time.time.ToString("F2"));
        foreach (GameObject gameObject in PlayerLoop.activeObjects)
        {
            Console.WriteLine("  " + gameObject.name + " (" + gameObject.transform.position.x.ToString("F2") + ", " + gameObject.transform.position.y.ToString("F2") + ")");
        }
        HealthBar healthBar = UnityEngine.Object.FindObjectOfType<HealthBar>();
        if (healthBar != null)
        {
            Console.WriteLine("health " + healthBar.slider.value + "/" + healthBar.slider.maxValue + ", fill " + healthBar.fill.color);
        }
    }
}
