/*
 * Lazily created singleton holding shared game flags and a hand object; the private constructor
 * leaves Instance as the only way in, and as a plain static object it outlives scene loads.
 */
using UnityEngine;

public class GameManager
{
	static GameManager instance;
	
	private GameManager()
	{

	}
	
	public static GameManager Instance
	{
		get
		{
			if(instance==null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}

	public bool tree1;
	public bool tree2;
	public bool tree3;
	public bool treeP1;
	public bool treeP2;
	public bool treeP3;
	public bool item1;
	public bool item2;
	public bool item3;
	public bool deco1;
	public bool deco2;
	public bool deco3;
	public bool deco4;
	public bool  allDeco;
	public bool b_ExitDialogEnable = false;

	public bool isCarrotEnabled = false;
	public GameObject HandObject = null;
}
