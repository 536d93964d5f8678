// The engine's part: builds the game's scene, starts it, and runs a frame an input line.
using System;
using System.Reflection;
using UnityEngine;

public static class Scene
{
    public static GameObject player, camera, killzone, deleter;

    public static void Build()
    {
        // GameObject.scene is static, so each Build first empties it; without this, objects from
        // an earlier Build, such as one per test, would still be found by tag.
        GameObject.scene.Clear();
        player = new GameObject { tag = "Player" };
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Collider2D>();
        player.AddComponent<PlayerControls>();
        var prefab = new GameObject { tag = "Platform" };
        // The GameObject constructor adds every new object to the scene, so the prefab is taken
        // out at once and is not counted by Count("Platform").
        GameObject.scene.Remove(prefab);

        var manager = new GameObject { tag = "Manager" };
        var gameManager = manager.AddComponent<GameManager>();
        // Private GameManager fields are set by name through reflection, and the same prefab
        // serves for both platform fields; a name with no such field makes GetField give null, and
        // SetValue then throws.
        foreach (var (name, value) in new (string, object)[] { ("player", player), ("startingPlatform", prefab), ("cloudPlatform", prefab), ("startPosition", new Vector2(0, 2)) })
            typeof(GameManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(gameManager, value);

        camera = new GameObject();
        var cameraFollow = camera.AddComponent<CameraFollow>();
        cameraFollow.player = player.transform;
        cameraFollow.offset = new Vector3(0, 1, -10);
        killzone = new GameObject();
        killzone.AddComponent<PlayerKillzone>();
        deleter = new GameObject();
        deleter.AddComponent<PlatformDeleter>();
        // Start is sent only after every object exists and every field is set.
        foreach (var obj in new[] { player, manager, camera, killzone, deleter }) obj.SendMessage("Start");
    }

    public static void Frame(string line)
    {
        // Any line that is not a number, such as "fall" or "", sets the axis to 0; "1" sets it to
        // 1.
        Input.axes["Horizontal"] = float.TryParse(line, out var horizontal) ? horizontal : 0f;
        if (line == "fall") killzone.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        if (line == "oob") deleter.SendMessage("OnTriggerStay2D", new GameObject { tag = "OOB" }.AddComponent<Collider2D>());
        // Update goes before LateUpdate, so the camera works from the player's position after this
        // frame's move.
        player.SendMessage("Update");
        camera.SendMessage("LateUpdate");
    }

    static int Count(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    public static void Main()
    {
        Build();
        // The loop ends when ReadLine gives null at the end of input.
        while (Console.ReadLine() is { } line)
        {
            Frame(line);
            var position = player.transform.position;
            Console.WriteLine($"{position.x} {position.y} {player.GetComponent<Rigidbody2D>().velocity.y} {camera.transform.position.x} {Count("Platform")} {Count("OOB")}");
        }
    }
}
