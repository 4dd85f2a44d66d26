/*
 * Runs a tree-cutting scene. Each cut method tips its tree 90 degrees after a delay, then treeDown
 * stops the Cutter's wobble and sound. If tree3 is set, it brings in the Next and Back buttons; if
 * not, it adds Drag to the Cutter and shows the arrow where tree2 decides. Start clears all three
 * flags.
 */
using UnityEngine;

public class Cutting : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameManager.Instance.tree1 = false;
		GameManager.Instance.tree2 = false;
		GameManager.Instance.tree3 = false;
	}

	public void downArrow(float x, float y){
		// Places the arrow and gives it full alpha.
		GameObject.Find("Arrow").transform.position = new Vector3(x, y, 0f);
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
	}

	public void firstTreeCut(){
		treeFall("Tree1");
	}

	public void secondTreeCut(){
		treeFall("Tree2");
	}

	public void thirdTreeCut(){
		treeFall("Tree3");
	}

	// The Cutter keeps wobbling with its sound on while it cuts, until the tree is down.
	void treeFall(string tree){
		// The one-second bounce starts after two seconds, then calls treeDown on this object.
		iTween.RotateTo(GameObject.Find(tree), iTween.Hash("z", 90f, "time", 1f, "delay", 2f, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "treeDown", "oncompletetarget", gameObject));
	}

	void treeDown(){
		iTween.Stop(GameObject.Find("Cutter"));
		GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0,0,0);
		GameObject.Find("Cutter").GetComponent<AudioSource>().Stop();
		// tree3 wins over tree2. Once it is set, no Drag or arrow appears.
		if(GameManager.Instance.tree3){
			iTween.MoveTo(GameObject.Find("NextBtn"), iTween.Hash("x", 3.79f, "y", 2.01f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
			iTween.MoveTo(GameObject.Find("BackBtn"), iTween.Hash("x", -3.79f, "y", 2.01f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
			return;
		}
		// Drag's release points the arrow from these spots at the stage that follows.
		GameObject.Find("Cutter").AddComponent<Drag>();
		if(GameManager.Instance.tree2){
			downArrow(1.837644f, 1.213762f);
		} else {
			downArrow(0.3035141f, 0.1649588f);
		}
	}

	void nextScene(){
		// Loads the next level by build index; backScene loads the previous one.
		Application.LoadLevel(Application.loadedLevel + 1);
	}

	void backScene(){
		Application.LoadLevel(Application.loadedLevel - 1);
	}
}
