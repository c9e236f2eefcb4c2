// The start: builds the scene that the editor's scene file would hold, then runs the stand-in
// engine's frame loop, one frame for each line "x y" of standard input: the mouse in screen pixels.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Pond
{
    static GameObject Make(string name, Vector3 position, params Type[] parts)
    {
        var made = new GameObject(name);
        made.transform.position = position;
        foreach (var part in parts) made.AddComponent(part);
        return made;
    }

    public static void Build()
    {
        Engine.scene.Clear();
        // 20 units above and below (30, 0) at this distance: 15 pixels a unit, (30, 0) at pixel (400, 300).
        Make("Main Camera", new Vector3(30, 0, -34.641016f), typeof(Camera));
        Make("pole", new Vector3(8, 6, 0));
        // The hook moves before the line and the fish are set to it.
        Make("Hook", new Vector3(8, 0, 0), typeof(LineRenderer), typeof(movement), typeof(line_control), typeof(Collider));
        Make("Fish", new Vector3(-100, -100, -100), typeof(Renderer), typeof(Hooking), typeof(bucketcollide), typeof(Collider));
        Make("Bucket", new Vector3(15.03f, 2, 0), typeof(Collider)).GetComponent<Collider>().size = new Vector3(3, 1, 1);
        var fish = Make("fish", new Vector3(), typeof(hook_collide), typeof(Collider));
        Engine.scene.Remove(fish); // a prefab: an asset, outside the scene
        Make("Spawner", new Vector3(), typeof(spawn_fish)).GetComponent<spawn_fish>().fishPrefab = fish;
        Make("Arrow", new Vector3(-100, -100, -100), typeof(arrow));
        Make("Water", new Vector3(30, -8, 0), typeof(Renderer), typeof(texture_scroll));
        Make("Sign", new Vector3(30, 15, 5), typeof(slide));
        var shown = Make("Score", new Vector3(), typeof(score)).GetComponent<score>();
        shown.countText = Make("Count", new Vector3(), typeof(Text)).GetComponent<Text>();
        shown.winText = Make("Win", new Vector3(), typeof(Text)).GetComponent<Text>();
    }

    static void Main()
    {
        Build();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            var xy = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            Input.mousePosition = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
            Engine.Frame();
            Console.WriteLine(Engine.Screen() + "\n");
        }
    }
}
