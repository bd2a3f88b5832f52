/*
 * Builds player commands and expected screen lines for the tests, and Run feeds them to
 * Program.Main through swapped console streams. Those streams are shared by the whole process,
 * which is why the assembly turns off test parallelization.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as a user does: Program's start with the player's commands on standard input.
public static class User
{
  /// <summary>
  /// Positions use the same pixels as Show's lines: Back is the sprite printed at 36,764.
  /// </summary>
  public const string Play = "click 240 644", AndroidVersion = "click 240 572", MoreGames = "click 240 500";

  public const string Back = "click 36 764", Escape = "key Escape", Show = "show";

  public const string Level1 = "click 240 632", Level2 = "click 240 536", Password1 = "click 96 632";

  public const string Previous = "click 80 36", Reset = "click 240 36", Next = "click 400 36";

  public static readonly string[] Level1Password1 = { Play, Level1, Password1 };

  public const string Grey = "0.5,0.5,0.5,1", Blue = "0.3,0.5,0.7,1", Green = "0.3,0.7,0.5,1";

  public static string Run(params string[] commands)
  {
    TextReader input = Console.In;

    TextWriter output = Console.Out;

    StringWriter screen = new StringWriter();

    try
    {
      // The trailing newline ends the last command, and Player.Run stops at the end of input or on
      // quit.
      Console.SetIn(new StringReader(string.Join("\n", commands) + "\n"));

      Console.SetOut(screen);

      Program.Main();
    }
    finally
    {
      Console.SetIn(input);

      Console.SetOut(output);
    }

    return screen.ToString();
  }

  // The screen pixel of a dot on a board of boardSize x boardSize (Board at (2, -5), 16 wide).
  public static string DotAt(int boardSize, int dot)
  {
    float pixels = 384f / boardSize;

    // For boardSize 3, pixels is 128, and dot 4 sits at 48 + 128 × 1.5 = 240, 680 − 128 × 1.5 =
    // 488.
    return string.Format("{0:0},{1:0}", 48 + pixels * (dot % boardSize + 0.5f), 680 - pixels * (dot / boardSize + 0.5f));
  }

  public static string[] Click(int boardSize, params int[] dots)
  {
    return dots.Select(dot => "click " + DotAt(boardSize, dot).Replace(',', ' ')).ToArray();
  }

  public static string Dot(int boardSize, int dot, string colour)
  {
    int size = 192 / boardSize;

    return string.Format("Circle {0} {1}x{1} {2}", DotAt(boardSize, dot), size, colour);
  }

  public static string[] Lines(string screen, string what)
  {
    // The added space keeps a name from matching a longer name that starts with it.
    return screen.Split('\n').Where(line => line.StartsWith(what + " ")).ToArray();
  }
}
