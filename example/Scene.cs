using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the scene that the editor would hold: every script of src/ on its objects, with
/// its inspector fields set. Art is blank: sprites and clips are named placeholders.
/// </summary>
public static class Scene
{
    public static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

    static GameObject Make(string name, float x, float y, float z, bool active = true, Transform parent = null)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.position = new Vector3(x, y, z);
        go.SetActive(active);
        return go;
    }

    static GameObject Scaled(this GameObject go, float x, float y, float z)
    {
        go.transform.localScale = new Vector3(x, y, z);
        return go;
    }

    static AudioClip Clip(string name) => clips[name] = new AudioClip { name = name };

    static Sprite[] Sprites(string name) => Enumerable.Range(0, 4).Select(i => new Sprite { name = name + " " + i }).ToArray();

    static GameObject Prop(string name, float x, float z, Transform items, params float[] happiness)
    {
        var go = Make(name, x, 0.5f, z, parent: items);
        go.tag = "Prop";
        go.AddComponent<Collider>();
        go.AddComponent<Rigidbody>();
        go.AddComponent<h_Item>().happiness = happiness;
        return go;
    }

    public static void Build()
    {
        Engine.Reset();
        h_Room.rooms.Clear();
        clips.Clear();

        // Made before the floor, so a drag over it rests on the floor, inside it.
        Make("Obstacle", -10f, 1f, 7f).Scaled(2f, 2f, 2f).AddComponent<Collider>();
        Make("Floor", 0f, -0.5f, 0f).Scaled(40f, 1f, 40f).AddComponent<Collider>();

        var cam = Make("Main Camera", 0f, 20f, 0f);
        cam.tag = "MainCamera";
        cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
        cam.AddComponent<Camera>();
        cam.AddComponent<h_DragControl>();
        var lerp = cam.AddComponent<h_LerpCamera>();
        var wind = Make("Wind", 0f, 20f, 0f, parent: cam.transform);
        wind.AddComponent<AudioSource>().clip = Clip("Wind");
        wind.AddComponent<h_Wind>().minVolDistance = 8f;

        var menu = Make("Menu", 0f, 0f, 0f).AddComponent<MenuManager>();
        menu.mainMenu = Make("MainMenu", 0f, 0f, 0f);
        menu.help = Make("Help", 0f, 0f, 0f, false);
        menu.credits = Make("Credits", 0f, 0f, 0f, false);
        menu.ui = Make("UI", 0f, 0f, 0f);

        var rooms = new List<h_Room>();
        var targets = new List<Transform>();
        foreach (var owner in new[] { h_Room.Owner.Billy, h_Room.Owner.Satanist, h_Room.Owner.Monk, h_Room.Owner.Granny })
        {
            float x = owner == h_Room.Owner.Billy || owner == h_Room.Owner.Monk ? -7f : 7f, z = owner < h_Room.Owner.Monk ? 5f : -5f;
            var name = owner.ToString();
            var go = Make(name, x, 2f, z).Scaled(12f, 4f, 8f);
            go.layer = 8;
            go.AddComponent<MeshCollider>();
            var room = go.AddComponent<h_Room>();
            room.owner = owner;
            var face = Make(name + " face", 0f, 0f, 0f, parent: menu.ui.transform);
            face.AddComponent<Image>();
            room.face = face.AddComponent<UIFace>();
            room.face.faces = Sprites(name + " face");
            room.happinesBar = Make(name + " slider", 0f, 0f, 0f, parent: menu.ui.transform).AddComponent<Slider>();
            var siluette = Make(name + " silhouette", x + 4f, 1f, z);
            room.siluette = siluette.AddComponent<SpriteRenderer>();
            room.siluetteSprites = Sprites(name + " silhouette");
            room.disableOnDeath = new[] { siluette };
            var target = Make("CloseUp " + name, x, 8f, z - 2f).transform;
            target.rotation = Quaternion.Euler(70f, 0f, 0f);
            targets.Add(target);
            rooms.Add(room);
        }
        lerp.targets = targets.ToArray();
        rooms[1].sacrificedGoat = Make("SacrificedGoat", 9f, 0.5f, 7f, false);

        // Happiness for Billy, Satanist, Monk, Granny.
        var items = Make("Items", 0f, 0f, 0f).transform;
        Prop("Teddy", -10f, 0f, items, 20f, -10f, 5f, 10f);
        Prop("Skull", -6f, 0f, items, -10f, 20f, -20f, -30f);
        Prop("Poison", 2f, 0f, items, -30f, 10f, -20f, -60f);
        Prop("Goat", 6f, 0f, items, -5f, 30f, -5f, -5f).AddComponent<h_Goat>();
        var altar = Prop("Altar", -10f, -5f, items, -5f, 20f, 20f, -5f);
        altar.GetComponent<h_Item>().inRoom = rooms[2];
        var altars = altar.AddComponent<h_Altar>();
        altars.monkAltar = Make("MonkAltar", -10f, 0.5f, -7f, false);
        altars.satanistAltar = Make("SatanistAltar", -10f, 0.5f, -3f, false);

        var audio = Make("AudioManager", 0f, 0f, 0f);
        audio.AddComponent<AudioSource>();
        audio.AddComponent<AudioManager>().deaths = new[] { Clip("BillyDeath"), Clip("MonkDeath"), Clip("SatanistDeath"), Clip("GrannyDeath") };
        Make("GameManager", 0f, 0f, 0f).AddComponent<h_GameManager>().items = items.gameObject;

        var player = Make("Player", 100f, 1f, 0f).Scaled(1f, 2f, 1f);
        player.AddComponent<PlayerController>();
        player.AddComponent<Collider>();
        player.AddComponent<Rigidbody>();
        var orbit = Make("OrbitCamera", 0f, 0f, 0f, parent: player.transform);
        orbit.transform.localPosition = new Vector3(0f, 5f, -22f);
        orbit.AddComponent<rotate>().target = player;
        Make("Billboard", 110f, 3f, 10f).AddComponent<Lookat>().target = player;

        var spawner = Make("Spawner", 130f, 0.5f, 0f).AddComponent<Spawneri>();
        for (int i = 1; i <= 13; i++)
            typeof(Spawneri).GetField("obj" + i).SetValue(spawner, Make("Thing" + i, 130f + i, 0.5f, 5f));
        var spawner2 = Make("Spawner2", 100f, 1f, 20f, false).Scaled(4f, 2f, 2f);
        spawner2.AddComponent<Collider>().isTrigger = true;
        var s2 = spawner2.AddComponent<Spawneri2>();
        s2.targets = Enumerable.Range(1, 3).Select(i => Make("Target" + i, 95f + i, 0.5f, 30f)).ToList();
        s2.intti = new List<int>();

        var radio = Make("Radio", 120f, 0.5f, -10f);
        radio.AddComponent<AudioSource>().clip = Clip("Song");
        radio.AddComponent<Radio>();
        Make("ObjectManager", 0f, 0f, 0f).AddComponent<M_ObjectManager>();
    }
}
