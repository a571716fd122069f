/*
 * Runs the menu scene as a console session: it builds the scene, then repeatedly reads a command,
 * sends the named method to the named active object, and calls Show. watched holds labelled
 * probes; shown keeps the last value printed for each label; printed counts the log lines already
 * echoed. Show settles the engine, then prints new log lines and only the probes whose value
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Does Unity's part for the menu scene: builds it, runs frames, and delivers each typed line
// "ObjectName Method [argument]" as a click, then prints what changed on screen and what was printed.
// Usage: dotnet run --project example -- [--feed ADDRESS]   (PlayerPrefs file: environment PLAYERPREFS_FILE)
int feedAt = Array.IndexOf(args, "--feed");
// "--feed" takes the next argument as the feed; when it is the last argument, no feed is used.
MenuScene scene = MenuScene.Build(feedAt >= 0 && feedAt + 1 < args.Length ? args[feedAt + 1] : null);

var watched = new List<(string label, Func<string> value)> { ("scene", () => Engine.SceneName) };
foreach (CanvasGroup menu in scene.ui.Menues)
{
    // Each probe tests for null first and reports "gone". Otherwise alpha 0 is hidden, between 0
    // and 1 is fading in, and at 1 interactable decides between the last two.
    watched.Add((menu.gameObject.name, () => menu == null ? "gone"
        : menu.alpha == 0 ? "hidden" : menu.alpha < 1 ? "fading in" : menu.interactable ? "shown" : "shown, not interactable"));
}
foreach (Text text in new[] { scene.ui.DescriptionTxt, scene.ui.LevelTxt, scene.ui.RewardTxt })
{
    string label = text.gameObject.name;
    watched.Add((label, () => text == null ? "gone" : "\"" + text.text + "\""));
}
var objects = new List<(string, GameObject)> { ("GameStartPanel", scene.ui.GameStartPanel), ("settingsPanel", scene.ui.settingsPanel),
    ("exitPanel", scene.ui.exitPanel), ("in-app button", scene.purchaser.inappButton),
    ("crosspromobanner", scene.banner.transform.GetChild(0).gameObject), ("crosspromobannerbig", scene.bigBanner.button.gameObject) };
foreach ((string label, GameObject go) in objects)
{
    watched.Add((label, () => go == null ? "gone" : go.activeInHierarchy ? "shown" : "hidden"));
}
// locks[0] stands for all the locks in the gone test. The value lists the tags of inactive locks,
// for example "3, 4", or "none" when every lock is active.
watched.Add(("hidden locks", () => scene.locks[0] == null ? "gone"
    : string.Join(", ", scene.locks.Where(go => !go.activeSelf).Select(go => go.tag).DefaultIfEmpty("none"))));
Image picture = scene.bigBanner.button.GetComponent<Image>();
watched.Add(("big banner picture", () => picture == null ? "gone" : picture.sprite == null ? "none" : picture.sprite.rect.width + "x" + picture.sprite.rect.height));
watched.Add(("store submenu", () => scene.store == null ? "gone" : scene.store.currentSubmenu));
watched.Add(("AdsManager", () => scene.ads == null ? "gone" : "kept, " + scene.ads.CanvasObj.transform.childCount + " on its canvas"));
foreach (string key in new[] { "TotalCash", "TotalLevels" })
{
    watched.Add((key, () => PlayerPrefs.GetInt(key).ToString()));
}

var shown = new Dictionary<string, string>();
int printed = 0;
// Show prints only the log lines after index printed. The first call prints every probe, because
// shown starts empty.
void Show()
{
    Engine.Settle();
    foreach (string line in Engine.Log.Skip(printed))
    {
        Console.WriteLine("  | " + line);
    }
    printed = Engine.Log.Count;
    foreach ((string label, Func<string> value) in watched)
    {
        string now = value();
        if (!shown.TryGetValue(label, out string before) || before != now)
        {
            Console.WriteLine("  " + label + ": " + now);
            shown[label] = now;
        }
    }
}

Show();
string input;
while (!Engine.QuitRequested && (input = Console.ReadLine()) != null)
{
    // The split stops at three parts, so the argument keeps its spaces; "Store OpenSubmenu Coins"
    // targets Store with "Coins". Lines with fewer than two words are skipped without being
    // echoed.
    string[] words = input.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length < 2)
    {
        continue;
    }
    Console.WriteLine("> " + input);
    GameObject target = GameObject.Find(words[0]);
    if (target == null)
    {
        Console.WriteLine("  no active object named " + words[0]);
        continue;
    }
    // A numeric argument is sent as an int, any other as a string, and a missing one as null.
    object argument = words.Length < 3 ? null : int.TryParse(words[2], out int number) ? number : words[2];
    target.SendMessage(words[1], argument);
    Show();
}
// This runs once input ends or a script requests quit, so prefs are kept either way.
PlayerPrefs.Save();
