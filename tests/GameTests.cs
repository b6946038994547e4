/*
 * These xUnit tests drive a seeded Game through Program's scene, frame and click helpers and
 * compare the printed boards. Start seeds Random before building the scene, so each layout
 * repeats, then sets countY and sends Start.
 */
using UnityEngine;
using Xunit;

public class GameTests {

	static Game Start(int seed, int countY)
	{
		Random.InitState(seed);
		Game game = Program.Scene();
		game.countY = countY;
		game.gameObject.SendMessage("Start");
		return game;
	}

	[Fact]
	public void NewGameFillsTheBoardWithTheFourColours()
	{
		Assert.Matches("^([RGBC]{10}\n){9}$", Program.Frames(Start(2, 9)));
	}

	[Fact]
	public void ClickRemovesOnlyAGroup()
	{
		Game game = Start(1, 9);
		string board = Program.Frames(game);
		Program.Click(game, 3, 0);
		Assert.Equal(board, Program.Frames(game));
		Program.Click(game, 1, 0);
		board = Program.Frames(game);
		// Three dots mean that the click removed exactly three spheres.
		Assert.Equal(3, board.Split('.').Length - 1);
		Program.Click(game, 1, 8);
		Assert.Equal(board, Program.Frames(game));
	}

	[Fact]
	public void SpheresFallIntoTheHoles()
	{
		Game game = Start(1, 9);
		Program.Frames(game);
		Program.Click(game, 4, 4);
		// A line is 10 cells plus a newline, so a dot 11 characters after a letter sits directly
		// below it.
		Assert.DoesNotMatch(@"(?s)[A-Z].{10}\.", Program.Frames(game));
	}

	[Fact]
	public void EmptiedColumnsCloseTowardsTheMiddle()
	{
		Game game = Start(4, 1);
		Assert.Equal("CCBGRRBGGB\n", Program.Frames(game));
		Program.Click(game, 4, 0);
		Assert.Equal(".CCBGBGGB.\n", Program.Frames(game));
	}
}
