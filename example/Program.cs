using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start: one level played frame by frame at 60 per second, as Unity would run it, with a short
// scripted play. It prints what a player would see.
Console.OutputEncoding = System.Text.Encoding.UTF8;
Level level = new Level();
Text dialogueText = level.dialogueText;
Level.Touch(level.player, level.ground);
Level.Run(0.5f);

// The player walks right into the dialogue trigger, which takes control away.
Input.SetAxis("Horizontal", 1f);
while (level.player.GetComponent<PlayerController>().flag)
{
    Level.Run(Level.Frame);
    if (level.player.transform.position.x >= level.dialogue.transform.position.x)
    {
        Level.Touch(level.dialogue, level.player);
    }
}
Input.SetAxis("Horizontal", 0f);

// Each page is read once typed, then clicked away.
while (level.textDown.activeSelf)
{
    string shown;
    do
    {
        shown = dialogueText.text;
        Level.Run(0.25f);
    }
    while (dialogueText.text != shown);
    Console.WriteLine("Dialogue: " + dialogueText.text);
    Level.Click();
    Level.Run(Level.Frame);
}
Console.WriteLine("Control back: " + level.player.GetComponent<PlayerController>().flag);

// A walk, then the half-ghost is sent to the pointer over the gem and the player jumps onto it.
Input.SetAxis("Horizontal", 1f);
Level.Run(0.6f);
Input.SetAxis("Horizontal", 0f);
Console.WriteLine("Walked to " + level.player.transform.position);
level.PointAt(level.gem.transform.position.x, level.gem.transform.position.y);
Input.Press(0);
Level.Run(Level.Frame);
Console.WriteLine("Half-ghost sent, jump charges left: " + level.meter.GetComponent<TiaoUi>().ct);
Level.Run(1f);
Input.Release(0);
Level.Run(Level.Frame);
Level.Leave(level.player, level.ground);
Console.WriteLine("Jumped to " + level.player.transform.position);

// The jump lands on the gem; its collect animation ends half a second later.
Level.Touch(level.gem, level.player);
Level.Run(0.5f);
level.gem.SendMessage("onCollectAnimationFinished");
Level.Run(Level.Frame);
Console.WriteLine("Gems: " + level.gemCount.GetComponent<Text>().text);
Console.WriteLine("Hearts: " + string.Join(" ", PlayerHealthController.instance.hearts.Select(h => h.heartImage.fillAmount)));
