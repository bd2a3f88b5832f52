/*
 * Checks on the 3 x 3 board of level 1, password 1 which clicks extend the drawn path, and that
 * the password stays unsolved until every shown link is drawn.
 */
using System.Linq;
using Xunit;
using static User;

public class BoardTests
{
  [Fact]
  public void AClickOffTheRowAndColumnOnADrawnDotOrAcrossAHiddenLinkDrawsNothing()
  {
    // Password 1 of level 1 is the path 0 1 4 3 6 7 8: the link between 0 and 3 is hidden.
    string board = Run(Level1Password1.Concat(Click(3, 0, 4, 3, 1, 0)).Append(Show).ToArray());

    string[] dots = Lines(board, "Circle");

    Assert.Contains(Dot(3, 0, Blue), dots);

    Assert.Contains(Dot(3, 1, Green), dots);

    Assert.Contains(Dot(3, 3, Grey), dots);

    Assert.Contains(Dot(3, 4, Grey), dots);
  }

  [Fact]
  public void ThePasswordIsNotSolvedWhileAShownLinkIsStillGrey()
  {
    string board = Run(Level1Password1.Concat(Click(3, 0, 1, 4, 3, 6, 7)).Append(Show).ToArray());

    Assert.DoesNotContain("play solved password", board);

    // The clicks stop at dot 7, so exactly one Cube line, the link on to dot 8, stays grey.
    Assert.Single(Lines(board, "Cube"), link => link.EndsWith(Grey));

    Assert.Single(Lines(board, "Circle"), dot => dot.EndsWith(Green));
  }
}
