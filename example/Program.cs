// Does the Unity engine's part: builds the scene, runs frames, prints the board, passes clicks on.
using UnityEngine;

public class Program {

	/// <summary>
	/// The order matches the letters "RGBC" in Board, which prints each sphere by its colour's
	/// index here. A colour outside this array gives -1, and the string index then throws.
	/// </summary>
	static Color[] colors = { Color.red, Color.green, Color.blue, Color.cyan };

	public static Game Scene()
	{
		GameObject prefab = new GameObject("Sphere");
		prefab.AddComponent<Sphere>();
		Game game = new GameObject("Game").AddComponent<Game>();
		game.SpherePrefab = prefab;
		return game;
	}

	public static string Frames(Game game)
	{
		// board starts as null, so at least two Updates always run. The loop stops once an Update
		// leaves the printed board unchanged.
		string shown, board = null;
		do
		{
			game.gameObject.SendMessage("Update");
			shown = board;
			board = Board(game);
		} while (board != shown);
		return board;
	}

	public static void Click(Game game, int column, int row)
	{
		// column * countY + row follows the sphere IDs, and row 0 is the bottom line, which Board
		// prints last. For example, with countY 9, column 3 and row 0 give ID 27.
		Spheres(game)[column * game.countY + row].gameObject.SendMessage("OnMouseDown");
	}

	static Sphere[] Spheres(Game game)
	{
		Sphere[] spheres = new Sphere[game.countX * game.countY];
		foreach (Sphere s in Object.FindObjectsOfType<Sphere>()) spheres[s.ID] = s;
		return spheres;
	}

	static string Board(Game game)
	{
		Sphere[] spheres = Spheres(game);
		string board = "";
		for (int b = game.countY - 1; b >= 0; b--)
		{
			for (int a = 0; a < game.countX; a++)
			{
				GameObject s = spheres[a * game.countY + b].gameObject;
				// A sphere at z 1 prints as an empty cell.
				board += s.transform.position.z == 1 ? '.' : "RGBC"[System.Array.IndexOf(colors, s.renderer.material.color)];
			}
			board += "\n";
		}
		return board;
	}

	public static void Main()
	{
		Game game = Scene();
		game.gameObject.SendMessage("Start");
		System.Console.WriteLine(Frames(game));
		string line;
		while ((line = System.Console.ReadLine()) != null)
		{
			string[] cell = line.Split(' ');
			Click(game, int.Parse(cell[0]), int.Parse(cell[1]));
			System.Console.WriteLine(Frames(game));
		}
	}
}
