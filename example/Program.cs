// The start, in the Unity player's place: builds the scenes from src/'s scripts, wired as a scene
// file would hold them, runs a frame a typed line and prints what the screen would show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Shared by the scene builders, Main and Screen; they keep their references across scene
    /// loads, and since a destroyed object tests false, the checks on button, slider, healthText,
    /// music and player skip whatever the last load removed.
    /// </summary>
    static AudioMixer mixer;
    static GameObject music, player;
    static clickButton button;
    static setVolume slider;
    static Text healthText;

    public static void Main()
    {
        // Makes float.Parse read "0.1" and the screen print numbers with a dot on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Begin loads "menu" at once, so the first printed screen already shows the menu's
        // objects.
        Engine.Begin(new() { ["menu"] = Menu, ["level 1"] = Level1 }, "menu");
        Console.WriteLine(Screen());
        // Quit is checked before reading, so no line is consumed after a frame asks to quit; the
        // run also ends when input runs out.
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
        {
            // For example, "up space" gives vertical 1 and Space pressed, with horizontal 0.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
            // The event system's press on the button, and the slider's value changed.
            if (button && words.Contains("click")) button.OnPointerDown(new PointerEventData());
            // The word after "volume" must be a number; a trailing "volume" or a non-number
            // throws.
            if (slider && words.Contains("volume")) slider.SetLevel(float.Parse(words[words.IndexOf("volume") + 1]));
            // Keys are matched by their lowercased enum names, "space" and "escape".
            var down = new[] { KeyCode.Space, KeyCode.Escape }.Where(key => words.Contains(key.ToString().ToLower()));
            // When both "left" and "right" appear, left wins, giving -1.
            Engine.Step(words.Contains("left") ? -1 : words.Contains("right") ? 1 : 0, words.Contains("up") ? 1 : 0, down.ToArray());
            // Printed before EndFrame, so objects destroyed in this frame still show, and a
            // requested scene appears only on the next line.
            Console.WriteLine(Screen());
            Engine.EndFrame();
        }
    }

    static void Menu()
    {
        music = new GameObject("Music") { tag = "Music" };
        music.AddComponent<AudioSource>().Play();
        music.AddComponent<DoNotDestory>();
        slider = new GameObject("Volume").AddComponent<setVolume>();
        // Kept in a static field so Screen reads the same mixer in every scene.
        slider.mixer = mixer = new AudioMixer();
        button = new GameObject("Start").AddComponent<clickButton>();
    }

    // Layers: 8 player, 9 ground, 10 ladder, 11 chest, 12 death, 13 portal.
    static void Level1()
    {
        var canvas = new GameObject("Canvas") { tag = "Canvas" };
        canvas.AddComponent<keepScore>();
        canvas.AddComponent<changeScore>().scoreText = canvas.AddComponent<Text>();
        var health = new GameObject("Health");
        health.AddComponent<Health>().healthText = healthText = health.AddComponent<Text>();

        // Each mask below is 1 << layer, matching the layer numbers given to Thing, for example 1
        // << 9 = 512 for Ground.
        player = Thing("Player", 0, 0, 0.2f, 0.2f, 8);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        // The player's own transform is the probe for every check, so all of them test at the
        // player's position.
        var probe = player.transform;
        var move = player.AddComponent<movement>();
        move.groundCheck = probe;
        move.groundLayer = 1 << 9;
        move.jump = player.AddComponent<AudioSource>();
        move.walk = player.AddComponent<AudioSource>();
        var climb = player.AddComponent<climbLadder>();
        climb.ladder = probe;
        climb.ladderLayer = 1 << 10;
        var die = player.AddComponent<death>();
        die.deahtHit = probe;
        die.deathLayer = 1 << 12;
        var portal = player.AddComponent<portalDetect>();
        portal.isPortal = probe;
        portal.potalLayer = 1 << 13;
        portal.sceneNames = "level 2";

        // Centred at y = -0.5 with height 1, its top edge lies at y = 0, where the player stands.
        Thing("Ground", 0, -0.5f, 4, 1, 9);
        Thing("Ladder", -0.2f, 0, 0.1f, 1, 10);
        foreach (var x in new[] { 0.3f, 0.62f })
        {
            var chest = Thing("Chest", x, 0, 0.2f, 0.2f, 11).AddComponent<openChest>();
            chest.anim = chest.gameObject.AddComponent<Animator>();
            chest.playerFind = chest.transform;
            chest.playerLayer = 1 << 8;
        }
        Thing("Pit", -0.6f, 0, 0.2f, 1, 12);
        Thing("Portal", 1, 0, 0.1f, 1, 13);
    }

    /// <summary>
    /// The collider is a box of the full width and height, centred on (x, y).
    /// </summary>
    static GameObject Thing(string name, float x, float y, float width, float height, int layer)
    {
        var thing = new GameObject(name) { layer = layer };
        thing.transform.position = new Vector2(x, y);
        thing.AddComponent<Collider2D>().size = new Vector2(width, height);
        return thing;
    }

    static string Screen()
    {
        string shown = "no player";
        if (player)
        {
            var (at, body, anim) = (player.transform.position, player.GetComponent<Rigidbody2D>(), player.GetComponent<Animator>());
            shown = $"x={at.x:0.00} y={at.y:0.00} vy={body.velocity.y:0.00} gravity={body.gravityScale} " +
                $"flipX={player.GetComponent<SpriteRenderer>().flipX} isMoving={anim.GetBool("isMoving")} canClimb={anim.GetBool("canClimb")}";
        }
        // Empty when no Canvas-tagged object exists, as in the menu.
        var score = string.Join(" ", GameObject.FindGameObjectsWithTag("Canvas").Select(c => c.GetComponent<Text>().text));
        // Until MusicVol is set, GetFloat leaves volume at 0, so "0 dB" is shown.
        mixer.GetFloat("MusicVol", out float volume);
        return $"[{Engine.scene}] {shown} | {score} | {(healthText ? healthText.text : "-")} | " +
            $"{(music ? "music on" : "no music")} | MusicVol {volume:0.##} dB";
    }
}
