using System;
using UnityEngine;

// The start: registers the scenes that the scripts load, loads the main scene and runs the player on standard input.
public static class Program
{
  public static void Main()
  {
    Player.Register<MainScene>("main scene");

    Player.Register<LevelsScene>("levels scene");

    Player.Register<PasswordsScene>("passwords scene");

    Player.Register<GameScene>("game scene");

    Application.LoadLevel("main scene");

    Player.Run(Console.In);
  }
}
