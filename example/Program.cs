// Does the engine's part that the scenes would do: builds the menu and the level in code, loads
// them, then turns each typed line into a click, a key or a zone entry and runs one frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

Time.deltaTime = 1f / 60f;
var scene = new Scene();
string line;
while ((line = Console.ReadLine()) != null)
{
    scene.Step(line);
}

/// <summary>
/// The menu scene ("Menu" carrying Mainmenu) and the level scene ("Car" carrying Slowdown,
/// Movetotruck and movecam), each field wired to an object named as the field.
/// </summary>
public class Scene
{
    public readonly List<GameObject> Objects = new List<GameObject>();
    public readonly GameObject Menu = new GameObject("Menu");
    public readonly GameObject Car = new GameObject("Car");
    readonly Dictionary<string, Collider> zones = new Dictionary<string, Collider>();

    public Scene()
    {
        var mainmenu = Wire(Menu.AddComponent<Mainmenu>());
        mainmenu.Locks = Enumerable.Range(0, 31).Select(i => Make("Locks[" + i + "]")).ToArray();
        mainmenu.SoundOnSprite = new Sprite();
        mainmenu.SoundOffSprite = new Sprite();
        // The menu opens on its main panel.
        foreach (var panel in new[] { "levelPanel", "QuitePanel", "environmentpanel", "en1lvl", "en2lvl", "en3lvl" })
        {
            Find(panel).SetActive(false);
        }

        Wire(Car.AddComponent<Slowdown>());
        Wire(Car.AddComponent<Movetotruck>());
        Wire(Car.AddComponent<movecam>());
        Find("cammm").transform.localPosition = new Vector3(0f, 2f, -8f);
        Place("position1", new Vector3(0f, 2f, -6f), Quaternion.identity);
        Place("position2", new Vector3(4f, 2f, 0f), new Quaternion(0f, 0.70710677f, 0f, 0.70710677f));
        Place("position3", new Vector3(0f, 5f, 6f), new Quaternion(0f, 1f, 0f, 0f));
        foreach (var tag in new[] { "slow", "off" })
        {
            zones[tag] = new GameObject(tag + " zone") { tag = tag }.AddComponent<Collider>();
        }

        foreach (var message in new[] { "Awake", "Start" })
        {
            Menu.SendMessage(message);
            Car.SendMessage(message);
        }
    }

    public GameObject Find(string name)
    {
        return Objects.Find(o => o.name == name);
    }

    /// <summary>
    /// Takes one typed line, runs one frame, then prints the objects switched on or off and where
    /// cammm moved.
    /// </summary>
    public void Step(string line)
    {
        var wasActive = Objects.Select(o => o.activeSelf).ToArray();
        var cammm = Find("cammm").transform;
        var position = cammm.localPosition;
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
        }
        else if (words[0] == "Escape")
        {
            Input.keysDown.Add(KeyCode.Escape);
        }
        else if (zones.TryGetValue(words[0], out var zone))
        {
            Car.SendMessage("OnTriggerEnter", zone);
        }
        else
        {
            // A button click, so the mouse button is down in this frame too.
            Input.mouseButtonsDown.Add(0);
            object value = words.Length > 1 ? int.Parse(words[1]) : null;
            Menu.SendMessage(words[0], value);
            Car.SendMessage(words[0], value);
        }

        Menu.SendMessage("Update");
        Car.SendMessage("Update");
        Input.keysDown.Clear();
        Input.mouseButtonsDown.Clear();
        for (var i = 0; i < Objects.Count; i++)
        {
            if (Objects[i].activeSelf != wasActive[i])
            {
                Console.WriteLine(Objects[i].name + (Objects[i].activeSelf ? " on" : " off"));
            }
        }
        if (!cammm.localPosition.Equals(position))
        {
            Console.WriteLine("cammm " + cammm.localPosition);
        }
    }

    T Wire<T>(T script) where T : MonoBehaviour
    {
        foreach (var field in typeof(T).GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Make(field.Name));
            }
        }
        return script;
    }

    GameObject Make(string name)
    {
        var made = new GameObject(name);
        Objects.Add(made);
        return made;
    }

    void Place(string name, Vector3 position, Quaternion rotation)
    {
        Find(name).transform.localPosition = position;
        Find(name).transform.localRotation = rotation;
    }
}
