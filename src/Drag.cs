/*
 * Lets the player drag sprite objects with the mouse and, in the levels with build index 1, 2 and
 * 5, turns a drop inside a target area into a scripted game step. Each of the three mouse
 * callbacks branches first on Application.loadedLevel and then on the dragged object's name. Press
 * raises the sprite's sorting order and starts feedback: a sound, an iTween rotation, or a
 * half-visible target outline. Drag moves the object under the cursor and tests it against a
 * target box. A hit destroys this component and calls into Cutting, Pieces or GamePlay, then sets
 * a GameManager flag; release undoes the press feedback and returns the object to where it
 * started. The GameManager flags tree1–tree3, treeP1–treeP3 and item1–item3 are the shared state
 * that gates each stage, so stages must be completed in order.
 */
using UnityEngine;
using System;

/// <summary>
/// The OnMouseDown, OnMouseDrag and OnMouseUp messages below are only sent to objects with a
/// collider. RequireComponent makes Unity add a BoxCollider when this script is attached.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint on press and drag. Nothing in
    /// this class assigns it, so that depth is the default zero.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the cursor at the moment of the press. Adding it back
    /// while dragging keeps the grabbed point under the cursor, so the object does not jump to
    /// centre itself on the pointer.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Local-space home position. Every release that does not complete a stage writes it back to
    /// transform.localPosition.
    /// </summary>
    public Vector3 startPosition;

    
	// Use this for initialization
	void Start ()
    {
        // Captured once, when the component starts. The value is local, so it stays valid if the
        // parent moves, and it overwrites anything set on the public field before Start.
        startPosition = transform.localPosition;
	}

    /// <summary>
    /// Fired at the end of each callback, after all the level-specific work. Subscribers therefore
    /// see the object already moved, snapped or reset for that frame.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;


    /// <summary>
    /// Runs once when the button goes down over this object's collider. The offset is always
    /// recomputed. The level branches below only change visuals and feedback; no flag is written
    /// here, so the stage conditions inside one level cannot overlap.
    /// </summary>
    void OnMouseDown()
    {
        // Example: object at (1, 2, 0) and cursor mapping to (0.5, 1.5, 0) gives offset (0.5, 0.5,
        // 0). If the cursor later maps to (1.5, 1.5), OnMouseDrag places the object at (2, 2, 0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, 
                                                                         Input.mousePosition.y, 
                                                                         screenPoint.z));  
		
		// Build index 1: a single "Cutter" object is used for three cuts in a row. The current cut
		// is picked from tree1, tree2 and tree3.
		if(Application.loadedLevel == 1){
	    // First cut: chosen while tree1 is still false. The object is then looked up again by
	    // name, so these lines act on whichever object is called "Cutter", not necessarily on this
	    // one.
	    if (gameObject.transform.name == "Cutter" && GameManager.Instance.tree1 == false) { 
				
			GameObject.Find("Cutter").GetComponent<tk2dSprite>().SortingOrder = 50;
			GameObject.Find("Cutter").GetComponent<AudioSource>().Play();
			// Each stage passes its own coordinate pair to Cutting.downArrow on press. On release
			// it passes a different pair, so press and release give that call different positions.
			GameObject.Find("CuttingTree").GetComponent <Cutting> ().downArrow(0.7700598f, -0.3702898f);
			// Rocks the cutter to z = 3 and back again without end (pingPong, linear). It goes on
			// until OnMouseUp calls iTween.Stop on the same object and sets the rotation back to
			// zero.
			iTween.RotateTo(GameObject.Find("Cutter"), iTween.Hash("z", 3f, "speed", 1000f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
						}
		
		// Second cut: needs tree1 true and tree2 false. It differs from the first cut only in the
		// coordinates passed to downArrow.
		if (gameObject.transform.name == "Cutter" && GameManager.Instance.tree1 == true && GameManager.Instance.tree2 == false) { 
			GameObject.Find("Cutter").GetComponent<tk2dSprite>().SortingOrder = 50;
			GameObject.Find("CuttingTree").GetComponent <Cutting> ().downArrow(2.532f, 0.609f);
			GameObject.Find("Cutter").GetComponent<AudioSource>().Play();
			iTween.RotateTo(GameObject.Find("Cutter"), iTween.Hash("z", 3f, "speed", 1000f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			}
		
		// Third cut: needs the first two flags set and tree3 false. Once all three are true, no
		// branch here matches and a press only fires ActionDownEvent.
		if (gameObject.transform.name == "Cutter" && GameManager.Instance.tree1 == true && GameManager.Instance.tree2 == true && GameManager.Instance.tree3 == false) {    
			GameObject.Find("Cutter").GetComponent<tk2dSprite>().SortingOrder = 50;
			GameObject.Find("CuttingTree").GetComponent <Cutting> ().downArrow(-1.10777f, 0.5194055f);
			GameObject.Find("Cutter").GetComponent<AudioSource>().Play();
			iTween.RotateTo(GameObject.Find("Cutter"), iTween.Hash("z", 3f, "speed", 1000f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
			}
		}
		
		
		// Build index 2: the "Cutters" tool is used three times. The stage is picked from treeP1,
		// treeP2 and treeP3, tested in the same order as the tree flags above.
		if(Application.loadedLevel == 2){
		// First piece. The two sorting-order writes happen one after the other in the same frame,
		// so only the last value, 45, is left when the frame is drawn.
		if (gameObject.transform.name == "Cutters" && GameManager.Instance.treeP1 == false) {
				
				GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 50;
                GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 45;
			
			// The sound comes from a separate "CutterSound" object, unlike level 1, where the
			// cutter plays its own AudioSource.
			GameObject.Find("CutterSound").GetComponent<AudioSource>().Play();
				GameObject.Find("WoodPiece").GetComponent<Pieces>().downArrow(-2.608624f,-0.8655081f);
				// Spins the "Blade" object, not the dragged tool, to z = 1440 (four full turns)
				// and repeats with LoopType.loop. On release only this tween is stopped; the
				// blade's angle is not reset.
				iTween.RotateTo(GameObject.Find("Blade"), iTween.Hash(  "z", 1440f,  "speed", 10000f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
		
		// Second piece: the same feedback as the first. All three stages pass the same coordinates
		// to Pieces.downArrow.
		if (gameObject.transform.name == "Cutters" && GameManager.Instance.treeP1 == true && GameManager.Instance.treeP2 == false) {
				GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 50;
                GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 45;
			GameObject.Find("CutterSound").GetComponent<AudioSource>().Play();
				GameObject.Find("WoodPiece").GetComponent<Pieces>().downArrow(-2.608624f,-0.8655081f);
				iTween.RotateTo(GameObject.Find("Blade"), iTween.Hash("z", 1440f, "speed", 10000f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			}
		
		// Third piece. Once treeP3 is set, no press branch matches in this level.
		if (gameObject.transform.name == "Cutters" && GameManager.Instance.treeP1 == true && GameManager.Instance.treeP2 == true && GameManager.Instance.treeP3 == false) {
			GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 50;
                GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 45;
			GameObject.Find("CutterSound").GetComponent<AudioSource>().Play();
				GameObject.Find("WoodPiece").GetComponent<Pieces>().downArrow(-2.608624f,-0.8655081f);
				iTween.RotateTo(GameObject.Find("Blade"), iTween.Hash("z", 1440f, "speed", 10000f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
			}
		}
		
        // Build index 5 has two kinds of draggable. Named "...Set" pieces each have a matching
        // target object, and the Saw and Hammer tools go through item1 to item3. Several name
        // tests below can be true at once only if two objects share a name, since each test
        // compares against this object's own name.
        if(Application.loadedLevel == 5){
		// Piece press: raise the piece's sorting order and show its target at partial opacity. The
		// LeftWallSet case also raises "LeftUp" to one above the piece.
		if(gameObject.transform.name == "LeftWallSet") {
            GameObject.Find("LeftWallSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("LeftUp").GetComponent<tk2dSprite>().SortingOrder = 26;
            // Only alpha changes. It is set to a value between 0 and 1, so the target is partly
            // visible. Release sets it back to 0.
            GameObject.Find("LeftWall").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		// Saw, first use, gated on item1 being false. Only the sort order and the GamePlay arrow
		// coordinates change; there is no sound or tween in this level.
		if (gameObject.transform.name == "Saw" && GameManager.Instance.item1 == false) {    
			GameObject.Find("Saw").GetComponent<tk2dSprite>().SortingOrder = 50;                
			GameObject.Find("GamePlay").GetComponent<GamePlay>().downArrow(-0.8393381f, 0.9618526f);
			}
		
		// The branches from here to Border3Set follow the LeftWallSet pattern: each piece name
		// maps to a target name made by dropping the "Set" suffix. Adding a piece means adding
		// matching branches in all three callbacks.
		if(gameObject.transform.name == "BackWallSet") {
            GameObject.Find("BackWallSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("BackWall").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		
		if(gameObject.transform.name == "RightWallSet") {
            GameObject.Find("RightWallSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("RightWall").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "BackWallTopSet") {
            GameObject.Find("BackWallTopSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("BackWallTop").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "WallRoofSet") {
            GameObject.Find("WallRoofSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("WallRoof").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "Wall2RoofSet") {
            GameObject.Find("Wall2RoofSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("Wall2Roof").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "FrontWallSet") {
            GameObject.Find("FrontWallSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("FrontWall").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		// Hammer stage: needs item1 true and item2 false, so the first Saw drop has to come first.
		if(gameObject.transform.name == "Hammer" && GameManager.Instance.item1 == true && GameManager.Instance.item2 == false) {
			GameObject.Find("GamePlay").GetComponent<GamePlay>().downArrow(-0.54f, 0.89f);
			GameObject.Find("Hammer").GetComponent<tk2dSprite>().SortingOrder = 50;
		}
		
			// Saw, third stage: needs item1 and item2 true and item3 false. It is sorted at 70
			// here, against 50 in the first stage.
			if (gameObject.transform.name == "Saw" && GameManager.Instance.item1 == true && GameManager.Instance.item2 == true && GameManager.Instance.item3 == false) {    
			GameObject.Find("GamePlay").GetComponent<GamePlay>().downArrow(2.781845f, 1.025221f);
			GameObject.Find("Saw").GetComponent<tk2dSprite>().SortingOrder = 70;                
			
			}
			
			// Same piece pattern as above. The drop window tested in OnMouseDrag for this piece,
			// FrontRoofSet and SideRoofSet is ±1 unit instead of ±0.5.
			if(gameObject.transform.name == "FrontTopSet") {
            GameObject.Find("FrontTopSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("FrontTop").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "FrontRoofSet") {
            GameObject.Find("FrontRoofSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("FrontRoof").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "SideRoofSet") {
            GameObject.Find("SideRoofSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("SideRoof").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "WindowSet") {
            GameObject.Find("WindowSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("Window").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "SideWindowSet") {
            GameObject.Find("SideWindowSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("SideWindow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "DoorSet") {
            GameObject.Find("DoorSet").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("Door").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "Border1Set") {
            GameObject.Find("Border1Set").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("Border1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "Border2Set") {
            GameObject.Find("Border2Set").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("Border2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
		
		if(gameObject.transform.name == "Border3Set") {
            GameObject.Find("Border3Set").GetComponent<tk2dSprite>().SortingOrder = 25;
            GameObject.Find("Border3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0.28627452f);
        }
	    }
        
        // The null check skips the call when nothing has subscribed, since invoking a null event
        // delegate would throw.
        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
    }
	
    /// <summary>
    /// Runs every frame while the button is held after a press on this object. It moves the object
    /// first and then tests the new position, so each drop test sees this frame's cursor position.
    /// </summary>
    void OnMouseDrag()
    {
        // The cursor's pixel x and y are paired with the stored depth to form the screen point
        // that is mapped into the world.
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, 
                                             Input.mousePosition.y, 
                                             screenPoint.z); 

        // Re-applies the grab offset from OnMouseDown. The worked example there shows the result.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;  

        // World z is pinned to 0 whatever the camera mapping gives back, so the object stays on
        // the z = 0 plane.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);
		
		// Level 1 drop tests. Each stage has its own axis-aligned box in world space with strict
		// bounds, nested as four ifs, and the stage flag is checked only in the innermost test.
		if(Application.loadedLevel == 1){
		// First cut box: x between -0.425 and 1.641, y between -1.571 and -0.326, with tree1
		// false. A cutter at (0.5, -1.0) passes; one at (0.5, -0.3) fails on the last test.
		if (gameObject.transform.name == "Cutter") {
            if (GameObject.Find("Cutter").transform.position.x > -0.425f)
            {
                if (GameObject.Find("Cutter").transform.position.y > -1.571f)
                {
                    if (GameObject.Find("Cutter").transform.position.x < 1.641f)
                    {
                        if (GameObject.Find("Cutter").transform.position.y < -0.326f && GameManager.Instance.tree1 == false)
                        {
                            // Destroy is deferred to the end of the frame, so the rest of this
                            // call, including ActionMoveEvent, still runs. From the next frame
                            // this object gets no mouse messages through Drag, so OnMouseUp's
                            // return to startPosition never runs for this drag.
                            Destroy(gameObject.GetComponent<Drag>());
                            // Removing the collider also stops further mouse presses from reaching
                            // the object.
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            // Snaps to a fixed local position in place of the cursor position. The
                            // stage 2 and 3 tests later in this same call then read the snapped
                            // position.
                            gameObject.transform.localPosition = new Vector3(0.9710518f, -1.10008f, 0f);
                            // Alpha 0 hides the arrow sprite without disabling its object.
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color= new Color(1, 1, 1, 0);
							GameObject.Find("Cutter").GetComponent<tk2dSprite>().SortingOrder = 11;
                            // Hands the cut off to Cutting. The flag is set after this call, so
                            // during firstTreeCut tree1 still reads false.
                            GameObject.Find("CuttingTree").GetComponent<Cutting>().firstTreeCut();
                            // Setting the flag makes the stage 2 tests below, and the next press,
                            // see the next stage. Those stage 2 tests run in this same call.
                            GameManager.Instance.tree1 = true;
                        }
                    }
                }
            }
		}
		
		// Second cut box: x between 1.908 and 3.434, y between -0.398 and 0.87, with tree1 true
		// and tree2 false.
		if (gameObject.transform.name == "Cutter") {
            if (GameObject.Find("Cutter").transform.position.x > 1.908f)
            {
                if (GameObject.Find("Cutter").transform.position.y > -0.398f)
                {
                    if (GameObject.Find("Cutter").transform.position.x < 3.434f)
                    {
                        if (GameObject.Find("Cutter").transform.position.y < 0.87f && GameManager.Instance.tree1 == true && GameManager.Instance.tree2 == false)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(2.679f, -0.003f, 0f);
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
							GameObject.Find("Cutter").GetComponent<tk2dSprite>().SortingOrder = 6;
                            GameObject.Find("CuttingTree").GetComponent<Cutting>().secondTreeCut();
                            GameManager.Instance.tree2 = true;
                        }
                    }
                }
            }
			}
			// This third-cut test sits outside the name check, so in level 1 it runs for any
			// dragged object. It reads the Cutter's position: x between -1.91 and -0.02, y between
			// -0.37 and 0.81, with the first two flags set.
			if (GameObject.Find("Cutter").transform.position.x > -1.91f)
            {
                if (GameObject.Find("Cutter").transform.position.y > -0.37f)
                {
                    if (GameObject.Find("Cutter").transform.position.x < -0.02f)
                    {
                        if (GameObject.Find("Cutter").transform.position.y < 0.81f && GameManager.Instance.tree1 == true && GameManager.Instance.tree2 == true && GameManager.Instance.tree3 == false)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-0.7659838f, -0.1759682f, 0f);
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
							GameObject.Find("Cutter").GetComponent<tk2dSprite>().SortingOrder = 7;
                            GameObject.Find("CuttingTree").GetComponent<Cutting>().thirdTreeCut();
                            GameManager.Instance.tree3 = true;
                        }
                    }
                }
            }
        
		}
		
		// Level 2: all three stages use the same box, x between -3.620 and -1.70 and y between
		// -2.06 and -0.75. Only the treeP flags decide which Pieces method runs.
		if(Application.loadedLevel == 2){
			
		// First stage, gated on treeP1 being false.
		if (gameObject.transform.name == "Cutters") {
            if (GameObject.Find("Cutters").transform.position.x > -3.620f)
            {
                if (GameObject.Find("Cutters").transform.position.y > -2.06f)
                {
                    if (GameObject.Find("Cutters").transform.position.x < -1.70f)
                    {
                        if (GameObject.Find("Cutters").transform.position.y < -0.75f && GameManager.Instance.treeP1 == false)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-4.147947f, -1.114702f, 0f);
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            // Sets a fixed tilt of 332.38 degrees about z on the tool when it
                            // snaps into place.
                            GameObject.Find("Cutters").transform.localRotation = Quaternion.Euler(0, 0,332.38f);
							GameObject.Find("Blade").GetComponent<tk2dSprite>().SortingOrder = 5;
							GameObject.Find("WoodPiece").GetComponent<Pieces>().firstP();
                            GameManager.Instance.treeP1 = true;
                        }
                    }
                }
            }
			}
			
			// Same box as stage 1. Whether it also fires in the call that completed stage 1
			// depends on whether the snapped position still lies inside the box.
			if (gameObject.transform.name == "Cutters") {
            if (GameObject.Find("Cutters").transform.position.x > -3.620f)
            {
                if (GameObject.Find("Cutters").transform.position.y > -2.06f)
                {
                    if (GameObject.Find("Cutters").transform.position.x < -1.70f)
                    {
                        if (GameObject.Find("Cutters").transform.position.y < -0.75f && GameManager.Instance.treeP1 == true && GameManager.Instance.treeP2 == false)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-4.147947f, -1.114702f, 0f);
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("Cutters").transform.localRotation = Quaternion.Euler(0, 0,332.38f);
							GameObject.Find("Blade").GetComponent<tk2dSprite>().SortingOrder = 5;
							GameObject.Find("WoodPiece").GetComponent<Pieces>().secondP();
                            GameManager.Instance.treeP2 = true;
                        }
                    }
                }
            }
			}
			
			// Third stage, ending with a call to Pieces.ThirdP and treeP3 set.
			if (gameObject.transform.name == "Cutters") {
            if (GameObject.Find("Cutters").transform.position.x > -3.620f)
            {
                if (GameObject.Find("Cutters").transform.position.y > -2.06f)
                {
                    if (GameObject.Find("Cutters").transform.position.x < -1.70f)
                    {
                        if (GameObject.Find("Cutters").transform.position.y < -0.75f && GameManager.Instance.treeP1 == true && GameManager.Instance.treeP2 == true && GameManager.Instance.treeP3 == false)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(-4.147947f, -1.114702f, 0);
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                            GameObject.Find("Cutters").transform.localRotation = Quaternion.Euler(0, 0,332.38f);
							GameObject.Find("Blade").GetComponent<tk2dSprite>().SortingOrder = 5;
							GameObject.Find("WoodPiece").GetComponent<Pieces>().ThirdP();
                            GameManager.Instance.treeP3 = true;
                        }
                    }
                }
            }
			}
		}
		
		 // Level 5 piece tests are relative. The box is centred on the target object's current
		 // world position, so moving a target in the scene moves its drop zone with it.
		 if(Application.loadedLevel == 5){
		// Example: LeftWall at (2, 1) accepts LeftWallSet with x strictly between 1.5 and 2.5 and
		// y strictly between 0.5 and 1.5.
		if (gameObject.transform.name == "LeftWallSet") {
	            if (GameObject.Find("LeftWallSet").transform.position.x > GameObject.Find("LeftWall").transform.position.x - 0.5f)
                {
                    if (GameObject.Find("LeftWallSet").transform.position.y > GameObject.Find("LeftWall").transform.position.y - 0.5f)
                    {
                        if (GameObject.Find("LeftWallSet").transform.position.x < GameObject.Find("LeftWall").transform.position.x + 0.5f)
                        {
                            if (GameObject.Find("LeftWallSet").transform.position.y < GameObject.Find("LeftWall").transform.position.y + 0.5f)
                            {
                                // Piece drops remove only this component. The collider stays, no
                                // position snap or flag is set here, and anything further is left
                                // to the GamePlay call.
                                Destroy(gameObject.GetComponent<Drag>());
								// GamePlay has one numbered method per piece, piece1st through
								// piece16th, matched here by name.
								GameObject.Find("GamePlay").GetComponent<GamePlay>().piece1st();
								
                            } 
							}
							}
				}
 			}
			
			// Saw, first stage: a fixed box with x between -1.92 and 0.64 and y between -0.74 and
			// 1.11, gated on item1 being false.
			if (gameObject.transform.name == "Saw") {
                if (GameObject.Find("Saw").transform.position.x > -1.92f)
                {
                    if (GameObject.Find("Saw").transform.position.y > -0.74f)
                    {
                        if (GameObject.Find("Saw").transform.position.x < 0.64f)
                        {
                            if (GameObject.Find("Saw").transform.position.y < 1.11f && GameManager.Instance.item1 == false)
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                // This stage snaps in world space (position). The Hammer and later
                                // Saw stages snap with localPosition.
                                gameObject.transform.position = new Vector3(-1.45f, 0.13f, 0f);
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
							GameObject.Find("Saw").GetComponent<tk2dSprite>().SortingOrder = 5;
                                GameObject.Find("GamePlay").GetComponent<GamePlay>().saw1stSet();
                                GameManager.Instance.item1 = true;
                            }
                        }
                    }
                }
            }
			
			
			
				
            // Back wall piece, centred ±0.5 on BackWall and handed to piece2nd.
            if(gameObject.transform.name == "BackWallSet") 
                {
                    if (GameObject.Find("BackWallSet").transform.position.x > GameObject.Find("BackWall").transform.position.x - 0.5f)
                    {
                        if (GameObject.Find("BackWallSet").transform.position.y > GameObject.Find("BackWall").transform.position.y - 0.5f)
                        {
                            if (GameObject.Find("BackWallSet").transform.position.x < GameObject.Find("BackWall").transform.position.x + 0.5f)
                            {
                                if (GameObject.Find("BackWallSet").transform.position.y < GameObject.Find("BackWall").transform.position.y + 0.5f)
                                {
                                    Destroy(gameObject.GetComponent<Drag>());
								GameObject.Find("GamePlay").GetComponent<GamePlay>().piece2nd();
                                } 
							}
							}
				}
            }
			
		

            // Right wall piece, checked against RightWall and handed to piece3rd.
            if (gameObject.transform.name == "RightWallSet") {
            if (GameObject.Find("RightWallSet").transform.position.x > GameObject.Find("RightWall").transform.position.x - 0.5f)
            {
                if (GameObject.Find("RightWallSet").transform.position.y > GameObject.Find("RightWall").transform.position.y - 0.5f)
                {
                    if (GameObject.Find("RightWallSet").transform.position.x < GameObject.Find("RightWall").transform.position.x + 0.5f)
                    {
                        if (GameObject.Find("RightWallSet").transform.position.y < GameObject.Find("RightWall").transform.position.y + 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece3rd();
                        } 
						}
						}
			}
            }
			// Upper back wall piece, checked against BackWallTop and handed to piece4th.
			if(gameObject.transform.name == "BackWallTopSet") {
            if (GameObject.Find("BackWallTopSet").transform.position.x > GameObject.Find("BackWallTop").transform.position.x - 0.5f)
            {
                if (GameObject.Find("BackWallTopSet").transform.position.y > GameObject.Find("BackWallTop").transform.position.y - 0.5f)
                {
                    if (GameObject.Find("BackWallTopSet").transform.position.x < GameObject.Find("BackWallTop").transform.position.x + 0.5f)
                    {
                        if (GameObject.Find("BackWallTopSet").transform.position.y < GameObject.Find("BackWallTop").transform.position.y + 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece4th();
                        } 
						}
						}
			}
            }
			// Roof piece against WallRoof, handed to piece5th.
			if(gameObject.transform.name == "WallRoofSet") {
            if (GameObject.Find("WallRoofSet").transform.position.x > GameObject.Find("WallRoof").transform.position.x - 0.5f)
            {
                if (GameObject.Find("WallRoofSet").transform.position.y > GameObject.Find("WallRoof").transform.position.y - 0.5f)
                {
                    if (GameObject.Find("WallRoofSet").transform.position.x < GameObject.Find("WallRoof").transform.position.x + 0.5f)
                    {
                        if (GameObject.Find("WallRoofSet").transform.position.y < GameObject.Find("WallRoof").transform.position.y + 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece5th();
                        } 
						}
						}
			}
            }
			// Second roof piece against Wall2Roof, handed to piece6th.
			if(gameObject.transform.name == "Wall2RoofSet") {
            if (GameObject.Find("Wall2RoofSet").transform.position.x > GameObject.Find("Wall2Roof").transform.position.x - 0.5f)
                {
                    if (GameObject.Find("Wall2RoofSet").transform.position.y > GameObject.Find("Wall2Roof").transform.position.y - 0.5f)
                    {
                        if (GameObject.Find("Wall2RoofSet").transform.position.x < GameObject.Find("Wall2Roof").transform.position.x + 0.5f)
                        {
                            if (GameObject.Find("Wall2RoofSet").transform.position.y < GameObject.Find("Wall2Roof").transform.position.y + 0.5f)
                            {
                                Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece6th();
                            } 
							}
							}
				}
            }
			// Front wall piece against FrontWall, handed to piece7th.
			if(gameObject.transform.name == "FrontWallSet") {
            if (GameObject.Find("FrontWallSet").transform.position.x > GameObject.Find("FrontWall").transform.position.x - 0.5f)
            {
                if (GameObject.Find("FrontWallSet").transform.position.y > GameObject.Find("FrontWall").transform.position.y - 0.5f)
                {
                    if (GameObject.Find("FrontWallSet").transform.position.x < GameObject.Find("FrontWall").transform.position.x + 0.5f)
                    {
                        if (GameObject.Find("FrontWallSet").transform.position.y < GameObject.Find("FrontWall").transform.position.y + 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece7th();
                        } 
						}
						}
			}
            }
			
			
			
			// Hammer box: x between -1.45 and 3.38, y between -2.51 and 0.7. Only counts after the
			// first Saw stage (item1 true) and before item2.
			if (gameObject.transform.name == "Hammer") {
            if (GameObject.Find("Hammer").transform.position.x > -1.45f)
            {
                if (GameObject.Find("Hammer").transform.position.y > -2.51f)
                {
                    if (GameObject.Find("Hammer").transform.position.x < 3.38f)
                    {
                        if (GameObject.Find("Hammer").transform.position.y < 0.7f && GameManager.Instance.item1 == true && GameManager.Instance.item2 == false)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            gameObject.transform.localPosition = new Vector3(0.3891557f, 0.09301761f, 0f);
                            GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
							GameObject.Find("Hammer").GetComponent<tk2dSprite>().SortingOrder = 50;
                            GameObject.Find("GamePlay").GetComponent<GamePlay>().hammerWork1st();
                            GameManager.Instance.item2 = true;
                        }
                    }
                }
            }
			}
			
			// Saw, second use: x between 1.77 and 3.48, y between -0.57 and 0.83, after the hammer
			// step. Completing it sets item3.
			if (gameObject.transform.name == "Saw") {
                if (GameObject.Find("Saw").transform.position.x > 1.77f)
                {
                    if (GameObject.Find("Saw").transform.position.y > -0.57f)
                    {
                        if (GameObject.Find("Saw").transform.position.x < 3.48f)
                        {
                            if (GameObject.Find("Saw").transform.position.y < 0.83f && GameManager.Instance.item1 == true && GameManager.Instance.item2 == true && GameManager.Instance.item3 == false)
                            {
                                Destroy(gameObject.GetComponent<Drag>());
                                Destroy(gameObject.GetComponent<BoxCollider>());
                                gameObject.transform.localPosition = new Vector3(2.564543f, 0.3908221f, 0f);
                                GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
								GameObject.Find("Saw").GetComponent<tk2dSprite>().SortingOrder = 7;
                                GameObject.Find("GamePlay").GetComponent<GamePlay>().sawWork2nd();
                                GameManager.Instance.item3 = true;
                            }
                        }
                    }
                }
            }
			
			
			// Wider window, ±1 unit on each axis around FrontTop. Example: with FrontTop at (0,
			// 0), any x and y strictly between -1 and 1 is accepted.
			if(gameObject.transform.name == "FrontTopSet") {
            if (GameObject.Find("FrontTopSet").transform.position.x > GameObject.Find("FrontTop").transform.position.x - 1)
            {
                if (GameObject.Find("FrontTopSet").transform.position.y > GameObject.Find("FrontTop").transform.position.y -1)
                {
                    if (GameObject.Find("FrontTopSet").transform.position.x < GameObject.Find("FrontTop").transform.position.x + 1)
                    {
                        if (GameObject.Find("FrontTopSet").transform.position.y < GameObject.Find("FrontTop").transform.position.y + 1)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece8th();
                        } 
						}
						}
			}
            }
			
			// Also ±1 around FrontRoof, handed to piece9th.
			if(gameObject.transform.name == "FrontRoofSet") {
            if (GameObject.Find("FrontRoofSet").transform.position.x > GameObject.Find("FrontRoof").transform.position.x - 1)
            {
                if (GameObject.Find("FrontRoofSet").transform.position.y > GameObject.Find("FrontRoof").transform.position.y - 1)
                {
                    if (GameObject.Find("FrontRoofSet").transform.position.x < GameObject.Find("FrontRoof").transform.position.x + 1)
                    {
                        if (GameObject.Find("FrontRoofSet").transform.position.y < GameObject.Find("FrontRoof").transform.position.y + 1)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece9th();
                        } 
						}
						}
			}
            }
			// Also ±1 around SideRoof, handed to piece10th.
			if(gameObject.transform.name == "SideRoofSet") {
            if (GameObject.Find("SideRoofSet").transform.position.x > GameObject.Find("SideRoof").transform.position.x - 1)
            {
                if (GameObject.Find("SideRoofSet").transform.position.y > GameObject.Find("SideRoof").transform.position.y -1)
                {
                    if (GameObject.Find("SideRoofSet").transform.position.x < GameObject.Find("SideRoof").transform.position.x + 1)
                    {
                        if (GameObject.Find("SideRoofSet").transform.position.y < GameObject.Find("SideRoof").transform.position.y + 1)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece10th();
                        } 
						}
						}
			}
            }
			// Back to ±0.5 for the window, door and border pieces, handed to piece11th through
			// piece16th.
			if(gameObject.transform.name == "WindowSet") {
            if (GameObject.Find("WindowSet").transform.position.x > GameObject.Find("Window").transform.position.x - 0.5f)
            {
                if (GameObject.Find("WindowSet").transform.position.y > GameObject.Find("Window").transform.position.y - 0.5f)
                {
                    if (GameObject.Find("WindowSet").transform.position.x < GameObject.Find("Window").transform.position.x + 0.5f)
                    {
                        if (GameObject.Find("WindowSet").transform.position.y < GameObject.Find("Window").transform.position.y + 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece11th();
                        } 
						}
						}
			}
            }
			if(gameObject.transform.name == "SideWindowSet") {
            if (GameObject.Find("SideWindowSet").transform.position.x > GameObject.Find("SideWindow").transform.position.x - 0.5f)
                {
                    if (GameObject.Find("SideWindowSet").transform.position.y > GameObject.Find("SideWindow").transform.position.y - 0.5f)
                    {
                        if (GameObject.Find("SideWindowSet").transform.position.x < GameObject.Find("SideWindow").transform.position.x + 0.5f)
                        {
                            if (GameObject.Find("SideWindowSet").transform.position.y < GameObject.Find("SideWindow").transform.position.y + 0.5f)
                            {
                                Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece12th();
                            } 
							}
							}
				}
            }
			if(gameObject.transform.name == "DoorSet") {
            if (GameObject.Find("DoorSet").transform.position.x > GameObject.Find("Door").transform.position.x - 0.5f)
            {
                if (GameObject.Find("DoorSet").transform.position.y > GameObject.Find("Door").transform.position.y - 0.5f)
                {
                    if (GameObject.Find("DoorSet").transform.position.x < GameObject.Find("Door").transform.position.x + 0.5f)
                    {
                        if (GameObject.Find("DoorSet").transform.position.y < GameObject.Find("Door").transform.position.y + 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece13th();
                        } 
						}
						}
			}
            }
			if(gameObject.transform.name == "Border1Set") {
            if (GameObject.Find("Border1Set").transform.position.x > GameObject.Find("Border1").transform.position.x - 0.5f)
            {
                if (GameObject.Find("Border1Set").transform.position.y > GameObject.Find("Border1").transform.position.y - 0.5f)
                {
                    if (GameObject.Find("Border1Set").transform.position.x < GameObject.Find("Border1").transform.position.x + 0.5f)
                    {
                        if (GameObject.Find("Border1Set").transform.position.y < GameObject.Find("Border1").transform.position.y + 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece14th();
                        } 
						}
						}
			}
            }
			if(gameObject.transform.name == "Border2Set") {
            if (GameObject.Find("Border2Set").transform.position.x > GameObject.Find("Border2").transform.position.x - 0.5f)
            {
                if (GameObject.Find("Border2Set").transform.position.y > GameObject.Find("Border2").transform.position.y - 0.5f)
                {
                    if (GameObject.Find("Border2Set").transform.position.x < GameObject.Find("Border2").transform.position.x + 0.5f)
                    {
                        if (GameObject.Find("Border2Set").transform.position.y < GameObject.Find("Border2").transform.position.y + 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece15th();
                        } 
						}
						}
			}
            }
			if(gameObject.transform.name == "Border3Set") {
            if (GameObject.Find("Border3Set").transform.position.x > GameObject.Find("Border3").transform.position.x - 0.5f)
            {
                if (GameObject.Find("Border3Set").transform.position.y > GameObject.Find("Border3").transform.position.y - 0.5f)
                {
                    if (GameObject.Find("Border3Set").transform.position.x < GameObject.Find("Border3").transform.position.x + 0.5f)
                    {
                        if (GameObject.Find("Border3Set").transform.position.y < GameObject.Find("Border3").transform.position.y + 0.5f)
                        {
                            Destroy(gameObject.GetComponent<Drag>());
						GameObject.Find("GamePlay").GetComponent<GamePlay>().piece16th();
                        } 
						}
						}
			}
            }
		
		}

        // Fired on every drag frame, including the frame whose drop destroyed this component.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    /// <summary>
    /// Runs when the button is released after a press on this object and Drag still exists. It
    /// undoes the press feedback of whichever stage is current and sends the object back to
    /// startPosition.
    /// </summary>
    void OnMouseUp()
    {
        // Shows the cursor on every release, in any level, before the level checks.
        Cursor.visible = true;
		
		// Level 1 release: each stage stops its own rocking tween, levels the rotation and
		// silences the cutter.
		if(Application.loadedLevel == 1){
		   // Sorting order returns to 10 from the 50 set on press.
		   if (gameObject.transform.name == "Cutter" && GameManager.Instance.tree1 == false) { 
				GameObject.Find("Cutter").GetComponent<tk2dSprite>().SortingOrder = 10;
            // iTween.Stop ends the endless pingPong tween. The rotation then has to be reset by
            // hand, because stopping leaves the cutter at whatever angle the tween had reached.
            iTween.Stop(GameObject.Find("Cutter"));
			GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0,0,0);
			GameObject.Find("Cutter").GetComponent<AudioSource>().Stop();
			GameObject.Find("CuttingTree").GetComponent <Cutting> ().downArrow(-3.39f, 0.87f);
			// Goes back to the local position recorded in Start, not to where the drag began.
			gameObject.transform.localPosition = startPosition;
							
			 }
			
			// Second-cut release: the same reset as stage 1, with different coordinates for
			// downArrow.
			if (gameObject.transform.name == "Cutter" && GameManager.Instance.tree1 == true && GameManager.Instance.tree2 == false) { 
				GameObject.Find("Cutter").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Stop(GameObject.Find("Cutter"));
			GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0,0,0);
			GameObject.Find("Cutter").GetComponent<AudioSource>().Stop();
			GameObject.Find("CuttingTree").GetComponent <Cutting> ().downArrow(0.3035141f, 0.1649588f);
			gameObject.transform.localPosition = startPosition;

			}
			
			// Third-cut release.
			if (gameObject.transform.name == "Cutter" && GameManager.Instance.tree1 == true && GameManager.Instance.tree2 == true && GameManager.Instance.tree3 == false) {
				GameObject.Find("Cutter").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Stop(GameObject.Find("Cutter"));
			GameObject.Find("Cutter").transform.localRotation = Quaternion.Euler(0,0,0);
			GameObject.Find("Cutter").GetComponent<AudioSource>().Stop();
			GameObject.Find("CuttingTree").GetComponent <Cutting> ().downArrow(1.837644f, 1.213762f);
			gameObject.transform.localPosition = startPosition;
			
			}
			}
			
			// Level 2 release: only the blade tween is stopped and the tool sent home. The tilt
			// set on a successful drop is not involved here, because a drop destroys this
			// component first.
			if(Application.loadedLevel == 2){
			   if (gameObject.transform.name == "Cutters" && GameManager.Instance.treeP1 == false) {
					GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Stop(GameObject.Find("Blade"));
				// The blade's spin from the press is stopped. The arrow returns to the tool for
				// the next attempt.
				GameObject.Find("WoodPiece").GetComponent<Pieces>().downArrow(-3.547102f,1.259103f);
			// Returns the tool to its recorded local start.
			gameObject.transform.localPosition = startPosition;
			}
			
		   // Second-stage release, the same as the first.
		   if (gameObject.transform.name == "Cutters" && GameManager.Instance.treeP1 == true && GameManager.Instance.treeP2 == false) {
					GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Stop(GameObject.Find("Blade"));
				GameObject.Find("WoodPiece").GetComponent<Pieces>().downArrow(-3.547102f,1.259103f);
			gameObject.transform.localPosition = startPosition;
			}
			
		   // Third-stage release.
		   if (gameObject.transform.name == "Cutters" && GameManager.Instance.treeP1 == true && GameManager.Instance.treeP2 == true && GameManager.Instance.treeP3 == false) {
					GameObject.Find("Cutters").GetComponent<tk2dSprite>().SortingOrder = 10;
			iTween.Stop(GameObject.Find("Blade"));
				GameObject.Find("WoodPiece").GetComponent<Pieces>().downArrow(-3.547102f,1.259103f);
			gameObject.transform.localPosition = startPosition;
			}
			}
			
			// Level 5 release: each piece goes back to its start, sorting order 10, and its target
			// outline is hidden again.
			if(Application.loadedLevel == 5){
			// The position is restored before the sprite changes, unlike the Saw and Hammer
			// branches, which call downArrow first.
			if(gameObject.transform.name == "LeftWallSet")
						 {
							 gameObject.transform.localPosition = startPosition;
		GameObject.Find("LeftWallSet").GetComponent<tk2dSprite>().SortingOrder = 10;
		GameObject.Find("LeftUp").GetComponent<tk2dSprite>().SortingOrder = 11;
		     // Alpha 0 hides the target outline shown at partial opacity on press.
		     GameObject.Find("LeftWall").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		}
		
		// First Saw stage on release: the arrow coordinates go to GamePlay and the saw returns
		// home. Its sorting order is left as raised on press.
		if (gameObject.transform.name == "Saw" && GameManager.Instance.item1 == false) {
						GameObject.Find("GamePlay").GetComponent<GamePlay>().downArrow(-3.43f, 1.83f);
						 gameObject.transform.localPosition = startPosition;
			}
			
				 if(gameObject.transform.name == "BackWallSet") 
						 {
							 gameObject.transform.localPosition = startPosition;
							 GameObject.Find("BackWallSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("BackWall").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				              if(gameObject.transform.name == "RightWallSet") 
						 {
							 gameObject.transform.localPosition = startPosition;
							 GameObject.Find("RightWallSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							  GameObject.Find("RightWall").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				 if(gameObject.transform.name == "BackWallTopSet") 
						 {
							 gameObject.transform.localPosition = startPosition;
							 GameObject.Find("BackWallTopSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							  GameObject.Find("BackWallTop").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				  if(gameObject.transform.name == "WallRoofSet") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("WallRoofSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("WallRoof").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				  if(gameObject.transform.name == "Wall2RoofSet") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("Wall2RoofSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("Wall2Roof").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				  if(gameObject.transform.name == "FrontWallSet") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("FrontWallSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("FrontWall").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
			
			
							// Hammer on release, only while item2 is still unset.
							if (gameObject.transform.name == "Hammer" && GameManager.Instance.item1 == true && GameManager.Instance.item2 == false) {
						GameObject.Find("GamePlay").GetComponent<GamePlay>().downArrow(-3.546f,2.558f);
						 gameObject.transform.localPosition = startPosition;
			}
			
			       // Saw, third stage, on release. It sends the same coordinates as the first Saw
			       // stage.
			       if (gameObject.transform.name == "Saw" && GameManager.Instance.item1 == true && GameManager.Instance.item2 == true && GameManager.Instance.item3 == false) {
						GameObject.Find("GamePlay").GetComponent<GamePlay>().downArrow(-3.43f, 1.83f);
						 gameObject.transform.localPosition = startPosition;
			}
			
			
				 // Upper front piece: reset and hide FrontTop.
				 if(gameObject.transform.name == "FrontTopSet") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("FrontTopSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("FrontTop").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				    // Front roof piece reset.
				    if(gameObject.transform.name == "FrontRoofSet") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("FrontRoofSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							  GameObject.Find("FrontRoof").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 					 // Side roof piece reset.
				 					 if(gameObject.transform.name == "SideRoofSet") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("SideRoofSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							  GameObject.Find("SideRoof").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
						 // Window piece reset.
						 if(gameObject.transform.name == "WindowSet") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("WindowSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("Window").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				 // Side window piece reset.
				 if(gameObject.transform.name == "SideWindowSet") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("SideWindowSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("SideWindow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				  // Door piece reset.
				  if(gameObject.transform.name == "DoorSet") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("DoorSet").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("Door").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				      // First border piece reset.
				      if(gameObject.transform.name == "Border1Set") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("Border1Set").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("Border1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				      if(gameObject.transform.name == "Border2Set") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("Border2Set").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("Border2").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 }
				 
				      if(gameObject.transform.name == "Border3Set") 
						 {
							gameObject.transform.localPosition = startPosition;
							GameObject.Find("Border3Set").GetComponent<tk2dSprite>().SortingOrder = 10;
							 GameObject.Find("Border3").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
						 } 
				 
				 
		}
        // Fired last, after the object has been reset for this release.
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }
}
