/*
 * Keeps its grid index and reports mouse clicks to Game.Click.
 */
using UnityEngine;

public class Sphere : MonoBehaviour {

	private int id;
	
	public int ID
	{
		get{return id;}
		set{id = value;}
	}
	
	void OnMouseDown () {
		GameObject.Find("Game").GetComponent<Game>().Click(id);
	}
}
