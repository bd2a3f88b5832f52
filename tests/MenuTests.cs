/*
 * Checks the main menu's texts and back sprite, the addresses its two link buttons open, and that
 * Escape quits.
 */
using Xunit;
using static User;

public class MenuTests
{
  [Fact]
  public void MenuShowsItsButtonsOpensTheirAddressesAndEscapeQuits()
  {
    string screen = Run(Show, AndroidVersion, MoreGames, Escape, Show);

    string[] texts = Lines(screen, "TextMesh");

    Assert.Equal(new[] { "Game about Passwords", "Play", "Android version", "More games" }, System.Array.ConvertAll(texts, line => line.Split('"')[1]));

    Assert.Contains("SpriteRenderer 36,764 36x36 1,1,1,1 ic_action_back", screen);

    // Nothing follows the two addresses, as Escape quits the player before the final show.
    Assert.EndsWith("open http://play.google.com/store/apps/details?id=com.lordaren.games.gameaboutpasswords\nopen http://play.google.com/store/apps/developer?id=prilevik\n", screen);
  }
}
