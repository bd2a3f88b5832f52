/*
 * Plays journeys from the menu through the levels and passwords screens to a board and back, and
 * checks each screen in the text that Run returns. Boards are clicked by dot index, and the last
 * checks read the static GlobalData.MI and LevelData.MI after Run has returned.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static User;

public class GameTests
{
  /// <summary>
  /// Clicks the whole path of password 1, 0 1 4 3 6 7 8, on the 3 x 3 board.
  /// </summary>
  private static readonly string[] SolvePassword1 = Level1Password1.Concat(Click(3, 0, 1, 4, 3, 6, 7, 8)).ToArray();

  private static string[] Then(string[] commands, params string[] more)
  {
    return commands.Concat(more).ToArray();
  }

  [Fact]
  public void PlayOpensTheLevelsWithEmptyBarsAndBackOrEscapeReturnsToTheMenu()
  {
    string levels = Run(Play, Show);

    // Cutting at the first quote keeps only the shown text, in screen order, and drops the name,
    // position and colour.
    Assert.Equal(new[] { "\"Levels\"", "\"Level 1\"", "\"Level 2\"" }, Lines(levels, "TextMesh").Select(line => line.Substring(line.IndexOf('"'))));

    Assert.Equal(2, Lines(levels, "Quad").Count(line => line.EndsWith("0x18 " + Green)));

    Assert.Contains("\"Game about Passwords\"", Run(Play, Back, Show));

    Assert.Contains("\"Game about Passwords\"", Run(Play, Escape, Show));
  }

  [Fact]
  public void ALevelOpensItsSixteenPasswordsAndBackOrEscapeReturnsToTheLevels()
  {
    string passwords = Run(Play, Level1, Show);

    string[] expected = new[] { "\"Level 1\"" }.Concat(Enumerable.Range(1, 16).Select(password => "\"" + password + "\"")).ToArray();

    Assert.Equal(expected, Lines(passwords, "TextMesh").Select(line => line.Substring(line.IndexOf('"'))));

    Assert.Contains("\"Levels\"", Run(Play, Level1, Back, Show));

    Assert.Contains("\"Levels\"", Run(Play, Level1, Escape, Show));
  }

  [Fact]
  public void SolvingAPasswordPlaysTheSoundTurnsItGreenAndCountsItOnce()
  {
    string game = Run(Then(Level1Password1, Show));

    Assert.Contains("\"Password 1 - 1\"", game);

    // Dots 2 and 5 are not on this board, so seven grey circles appear, in this order.
    Assert.Equal(new[] { 0, 1, 3, 4, 6, 7, 8 }.Select(dot => Dot(3, dot, Grey)), Lines(game, "Circle"));

    string solved = Run(Then(SolvePassword1, Show));

    Assert.Contains("play solved password", solved);

    Assert.Equal(new[] { 0, 1, 3, 4, 6, 7, 8 }.Select(dot => Dot(3, dot, Green)), Lines(solved, "Circle"));

    Assert.All(Lines(solved, "Cube").Where(line => !line.Contains("x72 ")), link => Assert.EndsWith(Green, link));

    Assert.Contains("Quad 96,632 90x90 " + Green, Run(Then(SolvePassword1, Escape, Show)));

    // Back on the levels screen, the level 1 bar, 0 pixels wide before any solve, now has a width.
    Assert.Contains("Quad 86,610 21x18 " + Green, Run(Then(SolvePassword1, Escape, Escape, Show)));

    // Solves password 1 a second time, and the counts below must still be 1.
    string again = Run(Then(Then(SolvePassword1, Escape, Password1).Concat(Click(3, 0, 1, 4, 3, 6, 7, 8)).ToArray(), Escape, Escape, Show));

    Assert.Contains("Quad 86,610 21x18 " + Green, again);

    Assert.Equal("1", GlobalData.MI.playerData["passwords"]);

    Assert.Equal("1", GlobalData.MI.playerData["l0-passwords"]);
  }

  [Fact]
  public void ResetClearsThePathPreviousAndNextGoRoundAndBackOrEscapeReturnsToThePasswords()
  {
    string reset = Run(Then(Level1Password1.Concat(Click(3, 0, 1, 4)).ToArray(), Reset, Show));

    Assert.All(Lines(reset, "Circle"), dot => Assert.EndsWith(Grey, dot));

    string previous = Run(Then(Level1Password1, Previous, Show));

    Assert.Contains("\"Password 1 - 16\"", previous);

    Assert.Equal(new[] { 0, 1, 2, 3, 4 }.Select(dot => Dot(3, dot, Grey)), Lines(previous, "Circle"));

    string next = Run(Then(Level1Password1, Previous, Next, Show));

    Assert.Contains("\"Password 1 - 1\"", next);

    Assert.Equal(7, Lines(next, "Circle").Length);

    Assert.Contains("\"Password 1 - 2\"", Run(Then(Level1Password1, Next, Show)));

    Assert.Contains("\"16\"", Run(Then(Level1Password1, Back, Show)));

    Assert.Contains("\"16\"", Run(Then(Level1Password1, Escape, Show)));
  }

  [Fact]
  public void ChoosingTheOtherLevelLoadsItsFourByFourBoard()
  {
    string game = Run(Play, Level1, Escape, Level2, Password1, Show);

    Assert.Contains("\"Password 2 - 1\"", game);

    // Both sides are sorted because only the set of sixteen circles matters here; each circle is
    // 192 / 4 = 48 pixels.
    Assert.Equal(Enumerable.Range(0, 16).Select(dot => Dot(4, dot, Grey)).OrderBy(line => line), Lines(game, "Circle").OrderBy(line => line));

    // The level index counts from zero, so the second level is 1.
    Assert.Equal(1, LevelData.MI.Level);
  }

  [Fact]
  public void SpanishTranslatesEveryScene()
  {
    // LANG is saved and set back in the finally block, so later tests see the language they
    // started with; Application.systemLanguage reads it on each get.
    string language = Environment.GetEnvironmentVariable("LANG");

    Environment.SetEnvironmentVariable("LANG", "es_ES.UTF-8");

    try
    {
      string screens = Run(Show, Play, Show, Level1, Show, Password1, Show);

      foreach (string text in new[] { "Juego sobre contraseñas", "Jugar", "Versión para Android", "Más juegos", "Niveles", "Nivel 1", "Contraseña 1 - 1" })
        Assert.Contains("\"" + text + "\"", screens);
    }
    finally
    {
      Environment.SetEnvironmentVariable("LANG", language);
    }
  }
}
