// Plays the engine's part: loads scene 0, then one short round with clicks and hits as a player would,
// printing what the screen shows at each step.
using System;
using UnityEngine;

Scenes.Register();
Application.LoadLevel(0);
Step("menu");

Scenes.Get<menuscript>("menu").play();
Step("levels list");

Scenes.Get<levelscript>("menu").level1();
Step("level1");

foreach (string target in new[] { "blue", "red", "green", "blue", "blue", "red", "blue", "blue" })
{
    Input.Click(400, 350);
    Engine.Frame();
    Engine.Find("ball(Clone)").SendMessage("OnCollisionEnter", new Collision(Engine.Find(target + "target")));
    Step("a ball hits " + target);
}

while (!Engine.Find("levelcomplete").activeSelf)
{
    Engine.Frame();
}
Console.WriteLine($"level complete, unlock = {PlayerPrefs.GetInt("unlock")}, time scale = {Time.timeScale}");
Console.WriteLine("  " + Scenes.Screen());

Scenes.Get<guiscript>("gui").mainmenu();
Engine.Frame();
Scenes.Get<menuscript>("menu").play();
Step("menu, levels list");

static void Step(string what)
{
    Engine.Frame();
    Console.WriteLine(what + ":");
    Console.WriteLine("  " + Scenes.Screen());
}
