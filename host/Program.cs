// The console host: does Unity's part for the title screen. Each line of standard input is a button click
// ("NAME" or "NAME N") or "wait S" (S seconds of frames at 60 a second); after each, the scene's state is printed.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Parsing of "wait 0.5" and printed floats such as the volume then use a dot, whatever the
// machine's locale.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
var help = TitleScene.Build().GetComponent<HelpAndCredit>();
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    Console.WriteLine("> " + line.Trim());
    if (words[0] == "wait")
    {
        if (words.Length < 2 || !double.TryParse(words[1], out var seconds))
        {
            Console.WriteLine("wait needs a number of seconds");
            continue;
        }
        // Rounded to whole frames: "wait 0.5" runs 30 frames and "wait 0.01" runs one. A zero or
        // negative wait runs none.
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
        {
            Engine.Step(1 / 60f);
        }
    }
    else
    {
        // As a Button's onClick: the public method of that name on the component of the scene that has it.
        var click = Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>())
            .Select(c => (component: c, method: c.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
            .FirstOrDefault(c => c.method != null);
        // DeclaredOnly keeps inherited members such as GetComponent from being clicked. If two
        // scripts declare the name, the first object built wins.
        if (click.method == null)
        {
            Console.WriteLine("no button calls " + words[0]);
            continue;
        }
        // A one-parameter method gets the whole number; any other is called with no arguments.
        var takesNumber = click.method.GetParameters().Length == 1;
        int number = 0;
        if (takesNumber && (words.Length < 2 || !int.TryParse(words[1], out number)))
        {
            Console.WriteLine(words[0] + " needs a whole number");
            continue;
        }
        click.method.Invoke(click.component, takesNumber ? new object[] { number } : null);
    }
    // Only objects active through their whole parent chain are listed, in the order they were
    // created.
    foreach (var gameObject in Engine.Objects.Where(o => o.activeInHierarchy))
    {
        var path = gameObject.name;
        for (var parent = gameObject.transform.parent; parent != null; parent = parent.parent)
        {
            path = parent.gameObject.name + "/" + path;
        }
        Console.WriteLine($"  {path} {gameObject.transform.localPosition}");
    }
    Console.WriteLine($"  help sprite {help.help_image.GetComponent<Image>().sprite.name}, volume {AudioListener.volume}, skybox _Rotation {RenderSettings.skybox.GetFloat("_Rotation"):0.###}");
    Console.WriteLine("  URLs opened: " + string.Join(" ", Application.OpenedURLs));
}
