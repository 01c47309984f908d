// The start: the Unity engine's part (scenes, frames, input); see README.md.
using System.Reflection;
using DG.Tweening;
using Evnovan;
using Obdenex;
using obdenex;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Runs the game scripts from standard input, one command per line. load builds a scene by adding
// components to fresh objects and setting their fields by reflection, wait steps frames, and the
// other commands feed scripts input, collisions or calls. The objects list is shared by Frame,
// Find and State. After each command, even a failed or unknown one, one state line is printed.
string[] keys = { "A", "W", "D", "S", "Space" };
var objects = new List<GameObject>();
// Filled on each Evnovan load and never cleared, so a later load overwrites its entries by name.
var images = new Dictionary<string, Image>();

// Builds the scene afresh, as from its scene file, then sends Start.
SceneManager.loader = scene =>
{
    objects.Clear();
    if (scene == "Evnovan")
    {
        var controller = New().AddComponent<UXUIController>();
        Join(controller, "gameController", New().AddComponent<GameController>());
        foreach (var name in "Key_A Key_W Key_D Key_S Key_Space Key_Heckle laneA laneB laneC".Split(' '))
            Join(controller, name, images[name] = New().AddComponent<Image>());
    }
    if (scene == "Obdenex")
    {
        var player = New();
        player.AddComponent<Rigidbody2D>();
        Join(player.AddComponent<Player>(), "GameoverObject", New());
        Join(New().AddComponent<Camera1>(), "playerTr", player.transform);
        New().AddComponent<retry>();
        New().AddComponent<MyScript>();
    }
    // Start goes out only after every object exists and Join has set its fields, so Start can use
    // the wired references.
    foreach (var gameObject in objects)
        gameObject.SendMessage("Start");
};

for (string line; (line = Console.ReadLine()) != null;)
{
    // The text after the first space, or the whole line when there is none: "wait 0.125" gives
    // "0.125", and "retry" gives "retry".
    var argument = line.Split(' ', 2)[^1];
    try
    {
        switch (line.Split(' ')[0])
        {
            case "load": SceneManager.LoadScene(argument); break;
            case "wait":
                // Splits the wait into 1/60 s frames, with a shorter last frame: 0.125 gives seven
                // frames of 1/60 and one of about 0.0083.
                for (var left = float.Parse(argument); left > 0; left -= 1f / 60)
                    Frame(Math.Min(left, 1f / 60));
                break;
            case "heckle": Find<UXUIController>().SetHeckleAngle(argument); break;
            case "pulse": Find<UXUIController>().KeyZoomInOut(argument); break;
            case "axis": Input.horizontal = float.Parse(argument); break;
            case "hit":
                // The collided object is made directly, not through New, so it is not in objects
                // and gets no Start or Update.
                Find<Player>().gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = new GameObject { tag = argument } });
                break;
            case "bump": Find<MyScript>().gameObject.SendMessage("OnCollisionEnter", new Collision()); break;
            case "retry": Find<retry>().Retry(); break;
            default: Console.WriteLine("unknown command: " + line); break;
        }
    }
    catch (Exception e)
    {
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
    Console.WriteLine(State());
}

// A frame: physics, Update to each object, then the tweens.
void Frame(float deltaTime)
{
    // Moves each body by velocity times delta before Update runs; nothing here reads gravityScale.
    foreach (var body in objects.Select(o => o.GetComponent<Rigidbody2D>()).OfType<Rigidbody2D>())
    {
        body.transform.position.x += body.velocity.x * deltaTime;
        body.transform.position.y += body.velocity.y * deltaTime;
    }
    foreach (var gameObject in objects)
        gameObject.SendMessage("Update");
    DOTween.ManualUpdate(deltaTime, deltaTime);
}

GameObject New()
{
    objects.Add(new GameObject());
    return objects[^1];
}

// Sets a field of any access by name; if the name is wrong, GetField returns null and the call
// throws NullReferenceException.
void Join(Component component, string field, object value) =>
    component.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, value);

// Returns the first T in creation order and throws InvalidOperationException when no object has
// one.
T Find<T>() => objects.Select(o => o.GetComponent<T>()).OfType<T>().First();

string State() => SceneManager.GetActiveScene().name switch
{
    "Evnovan" => $"lanes {images["laneA"].color} {images["laneB"].color} {images["laneC"].color} arrow {images["Key_Heckle"].transform.eulerAngles.z:0.##} "
        + $"{images["Key_Heckle"].color} keys " + string.Join(" ", keys.Select(key => $"{key} {images["Key_" + key].transform.localScale.x:0.##}")),
    "Obdenex" => $"player {Find<Player>().transform.position} velocity {Find<Rigidbody2D>().velocity} camera {Find<Camera1>().transform.position} "
        + $"game over {(Find<Player>().GameoverObject.activeSelf ? "shown" : "hidden")}",
    _ => ""
};
