/*
 * Runs a same-color clearing game on a countX by countY grid of spheres. Start spawns one sphere
 * per cell and fills sColor with random colors. A clicked cell that has a same-colored neighbor
 * clears its whole connected group to 0. Each frame, Update pushes empty cells back on z and
 * recolors the rest. It then applies one gravity pass and, once nothing moved, shifts columns
 * toward the middle.
 */
using UnityEngine;

public class Game : MonoBehaviour {

	public GameObject SpherePrefab;
	public int countX = 10;
	public int countY = 9;
	public float constL = -2.6f;
	public float constD = -4f;

	private int[,] sColor;
	private GameObject[] Spheres;

	// Use this for initialization
	void Start () {
		sColor = new int[countX,countY];
		Spheres = new GameObject[countX*countY];
		// Spheres is flat: cell (a,b) sits at a*countY+b, matching this id order, which Click
		// reverses.
		int id = 0;
		for (int a = 0; a<countX; a++)
		for (int b = 0; b<countY; b++){
			SetSphere(new Vector3(constL+a,constD+b,0),id);
			id++;
		}
		Generator();
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i<countX; i++)
		for (int j = 0; j<countY; j++)
		{
			if (sColor[i,j] == 0) 
			{
				var t = Spheres[i * countY + j].transform.position;
				Spheres[i * countY + j].transform.position = new Vector3(t.x, t.y, 1.0f);
			}
			else 
			{
				var t = Spheres[i * countY + j].transform.position;
				Spheres[i * countY + j].transform.position = new Vector3(t.x, t.y, 0.0f);
				Spheres[i*countY+j].renderer.material.color = SphereColor(sColor[i,j]);
			}
		}
		if (Grav() == 0) Centr();
	}
	
	private void SetSphere(Vector3 pos, int id)
	{
		Spheres[id] = (GameObject)Instantiate(SpherePrefab, pos, Quaternion.identity);
		Spheres[id].GetComponent<Sphere>().ID = id;
	}
	
	private void Generator()
	{
		for (int i = 0; i<countX; i++)
		for (int j = 0; j<countY; j++)
		sColor[i,j] = Random.Range(1,5);
	}
	
	private Color SphereColor(int i)
	{
		Color ret = Color.white;
		switch (i) {
		case 1:
			ret = Color.red;
			break;
		case 2:
			ret = Color.green;
			break;
		case 3:
			ret = Color.blue;
			break;
		case 4:
			ret = Color.cyan;
			break;
		case 5:
		    ret = Color.magenta;
		    break;
		default:
			ret = Color.black;
			break;
		}
		return ret;
	}
	
	public void Click(int id)
	{
		int x, y;
		// With countY 9, id 20 gives x 2, y 2.
		x = id / countY;
		y = id % countY;
		// A single sphere with no same-colored neighbor cannot be cleared.
		if ((sColor[x,y] != 0) &&(NotOne(x,y,sColor[x,y])))
		{
			DelSphere(x,y,sColor[x,y]);
		}
	}
	
	private bool NotOne(int x, int y, int type)
	{
		bool ret = false;
		if ((x > 0) && (sColor[x-1,y] == type)) ret = true;
		if ((x < countX - 1) && (sColor[x+1,y] == type)) ret = true;
		if ((y > 0) && (sColor[x,y-1] == type)) ret = true;
		if ((y < countY - 1) && (sColor[x,y+1] == type)) ret = true;
		return ret;
	}
	
	private void DelSphere(int x, int y, int type)
	{
		// Clearing the cell before recursing stops it from being revisited, so the flood fill
		// ends.
		if (sColor[x,y] == type){
			sColor[x,y] = 0;
			if (x > 0) DelSphere(x-1,y,type);
			if (x < countX-1) DelSphere(x+1,y,type);
			if (y > 0) DelSphere(x,y-1,type);
			if (y < countY-1) DelSphere(x,y+1,type);
		}
	}
	
	private int Grav()
	{
		int Change = 0;
		for (int i = 0; i < countX; i++)
		for (int j = 0; j < countY; j++)
		if ((j < countY - 1)&&(sColor[i,j] == 0)&&(sColor[i,j+1] != 0))
		{
			sColor[i,j] = sColor[i,j+1];
			sColor[i,j+1]=0;
			Change++;
		}
		return Change;
	}
	
	private void Centr()
	{
		// Left columns 1–4 pull in their left neighbor and columns 5–8 their right one, moving
		// columns toward the middle.
		for (int i = 1; i < 5; i++)
		if (sColor[i,0] == 0)
		{
			for (int j = 0; j < countY; j++)
			{
				sColor[i,j] = sColor[i-1,j];
				sColor[i-1,j]=0;
			}
		}
		for (int i = 5; i < 9; i++)
		if (sColor[i,0] == 0)
		{
			for (int j = 0; j < countY; j++)
			{
				sColor[i,j] = sColor[i+1,j];
				sColor[i+1,j]=0;
			}
		}
	}
}
