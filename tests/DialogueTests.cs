/*
 * Drives the three dialogue scripts in the shared Level. Each test touches a dialogue trigger with
 * the player, lets time pass with Level.Run and turns pages with Level.Click. It then reads the
 * typed text from dialogueText, whether the player may move from PlayerController.flag, and
 * whether the box is shown from textDown. The checks cover freezing and freeing the player, typing
 * a page over time, a dialogue that runs only once, a codi set before Start, and what Que3 starts
 * when its last page closes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The story dialogues, in the example's level.
/// </summary>
public class DialogueTests
{
    /// <summary>
    /// A fresh Level per test, since xUnit makes a new instance of the class for each fact.
    /// </summary>
    readonly Level level = new Level();

    [Fact]
    public void Que1TypesItsPagesWhileThePlayerIsFrozenAndRunsOnce()
    {
        PlayerController control = level.player.GetComponent<PlayerController>();
        Que1 que1 = level.dialogue.GetComponent<Que1>();
        que1.codi = true;
        Level.Run(Level.Frame);

        // Start clears the Inspector's codi, so the dialogue runs.
        Level.Touch(level.dialogue, level.player);
        Assert.False(control.flag);
        Assert.True(level.textDown.activeSelf);
        // The first page is expected to show three characters after 0.35 seconds.
        Level.Run(0.35f);
        Assert.Equal(3, level.dialogueText.text.Length);
        string firstPage = level.dialogueText.text;

        Level.Click();
        // After the click, 0.22 seconds show two characters of a page that differs from the first.
        Level.Run(0.22f);
        Assert.Equal(2, level.dialogueText.text.Length);
        Assert.NotEqual(firstPage.Substring(0, 2), level.dialogueText.text);

        for (int page = 0; page < 4; page++)
        {
            Level.Click();
        }
        Assert.True(control.flag);
        Assert.False(level.textDown.activeSelf);
        Assert.Equal("", level.dialogueText.text);
        // When the dialogue ends, codi reads true. The second touch below checks that it then
        // leaves the player free and the box hidden.
        Assert.True(que1.codi);

        Level.Touch(level.dialogue, level.player);
        Assert.True(control.flag);
        Assert.False(level.textDown.activeSelf);
    }

    [Fact]
    public void QuesKeepsTheCodiSetInTheInspector()
    {
        // Here codi is set before the first frame and kept. Unlike Que1, the touch is expected to
        // leave the player in control and the box hidden.
        Ques ques = Level.Make("Ques", -3f, 0f).AddComponent<Ques>();
        ques.TextDown = level.textDown;
        ques.player = level.player;
        ques.文字组件 = level.dialogueText;
        ques.codi = true;
        Level.Run(Level.Frame);

        Level.Touch(ques.gameObject, level.player);
        Assert.True(level.player.GetComponent<PlayerController>().flag);
        Assert.False(level.textDown.activeSelf);
    }

    [Fact]
    public void Que3EndGivesControlBackAndStartsTheStageAndTheBoss()
    {
        PlayerController control = level.player.GetComponent<PlayerController>();
        GridMove grid = Level.Make("Grid", 0f, 0f).AddComponent<GridMove>();
        grid.speed = -2f;
        uukController boss = Level.Make("Boss", 10f, 0f).AddComponent<uukController>();
        boss.ed = Level.Make("End", 0f, 0f);
        Que3 que3 = Level.Make("Que3", 2f, 0f).AddComponent<Que3>();
        que3.uuk = boss.gameObject;
        que3.gr = grid.gameObject;
        que3.TextDown = level.textDown;
        que3.player = level.player;
        que3.文字组件 = level.dialogueText;
        Level.Run(Level.Frame);

        Level.Touch(que3.gameObject, level.player);
        List<string> pages = new List<string>();
        for (int page = 0; page < 5; page++)
        {
            Level.Run(0.3f);
            pages.Add(level.dialogueText.text);
            Assert.False(control.flag);
            Assert.False(boss.isActive);
            Level.Click();
        }
        // Five different texts show that each click moved to a new page. The player stayed frozen
        // and the boss idle on every page.
        Assert.Equal(5, pages.Distinct().Count());
        Assert.True(control.flag);
        Assert.False(level.textDown.activeSelf);

        // Half a second after the end, the grid has moved from x 0 at speed -2 to -1. The boss
        // timer, counting down from 60, reads 59.5, and ed stays inactive.
        Level.Run(0.5f);
        Assert.Equal(-1f, grid.transform.position.x, 1);
        Assert.True(boss.isActive);
        Assert.Equal(59.5f, boss.timer, 1);
        Assert.False(boss.ed.activeSelf);
    }
}
