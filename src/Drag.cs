/*
 * Lets the player drag a sprite with the mouse and drives staged steps in three scenes (loaded
 * level indices 2, 3 and 4) by where it is dropped. OnMouseDown records the grab offset and start
 * position, pauses any iTween animation, raises the object's sorting order and shows hint hands.
 * OnMouseDrag moves the object each frame and tests it against named target rectangles. A hit in
 * those rectangles removes this component and calls the matching scene script. OnMouseUp snaps the
 * object back to the start position and undoes the down-time visuals. Each handler ends by raising
 * its Down, Move or Up event.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;
 
/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so the
/// required BoxCollider2D is what lets these handlers fire at all.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag : MonoBehaviour
{
	
	/// <summary>
	/// Only its z is read, as the depth for ScreenToWorldPoint in both OnMouseDown and OnMouseDrag,
	/// so grabbing and moving use the same depth.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the pointer at grab time. For example, an object at
	/// (2,1) grabbed with the pointer at world (1.5,1) gives an offset of (0.5,0). Moving the
	/// pointer to (3,2) then places the object at (3.5,2), so it does not jump to centre on the
	/// pointer.
	/// </summary>
	private Vector3 offset;     
	/// <summary>
	/// Static, so every Drag instance shares this one slot. OnMouseDown writes it and OnMouseUp
	/// reads it back, which holds up only while a single object is dragged at a time.
	/// </summary>
	public static Vector2 setPosOnUP ;
	
    /// <summary>
    /// Each event is raised at the very end of its handler, after the scene-specific work, and the
    /// null-conditional call makes having no subscribers harmless.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

	void Start(){
		// Every Drag instance sets this global flag when it starts, so only one touch acts as the
		// mouse and drags cannot overlap on touch devices.
		Input.multiTouchEnabled = false;
	}
	
	/// <summary>
	/// The position is saved before the scale is reset, so OnMouseUp restores the place where the
	/// drag began. The iTween animation is paused rather than stopped so that OnMouseUp can resume
	/// it if the drop misses.
	/// </summary>
	void OnMouseDown(){
		// The offset is computed from the same pointer-to-world conversion that OnMouseDrag uses,
		// so adding it back there reproduces the exact grab point.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)); 
		setPosOnUP = gameObject.transform.position;
		gameObject.transform.localScale = new Vector2(1f,1f);
		// This pauses any tween on this object so it cannot fight the manual positioning in
		// OnMouseDrag.
		iTween.Pause(gameObject);
		
		//scene 3 starts ----------
		if(Application.loadedLevel == 2){
				
			// In level 2, knives and fruit collections play the pick-up sound, lift to sorting
			// order 8, and show a different hint hand ("hand" for knives, "hand2" for
			// collections). Other objects in this level get none of this.
			if((gameObject.transform.name == "knife_1") || (gameObject.transform.name == "knife_2") || (gameObject.transform.name == "knife_3")){
				GameObject.Find("mouse_down").GetComponent<AudioSource>().Play();
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 8;
				GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = true;
			}		
			
			if((gameObject.transform.name == "slices_collection") || (gameObject.transform.name == "strawberry_collection1") || (gameObject.transform.name == "mango_collection1")){	
				GameObject.Find("mouse_down").GetComponent<AudioSource>().Play();
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 8;
				GameObject.Find("hand2").GetComponent<MeshRenderer>().enabled = true;
			}		
		}
		// ---------- scene 3 ends
		
		//scene 4 starts ----------
		if(Application.loadedLevel == 3){
			// Unlike level 2, level 3 plays the pick-up sound for any dragged object, before the
			// name checks.
			GameObject.Find("mouse_down").GetComponent<AudioSource>().Play();
			if(gameObject.transform.name == "milk_bottle"){
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 15;
				GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = true;
			}
			
			// The bowl, its "sugar2" contents and "sugar_bowl_layer" get orders 15, 16 and 17.
			// This keeps the three stacked in the same relative order while they are lifted above
			// the scene.
			if(gameObject.transform.name == "sugar_bowl"){
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 15;
				GameObject.Find("sugar2").GetComponent<Renderer>().sortingOrder = 16;
				GameObject.Find("sugar_bowl_layer").GetComponent<Renderer>().sortingOrder = 17;
				GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = true;
			}
			
			if((gameObject.transform.name == "filled_bowl1") || (gameObject.transform.name == "filled_bowl2") || (gameObject.transform.name == "filled_bowl3")){				
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 15;
				// The object names are built from GameManager state: the flavour name alone and
				// the selected bowl name plus "_layer". Those objects must exist in the scene
				// under exactly those names, or Find returns null.
				GameObject.Find(GameManager.Instance.flavour).GetComponent<Renderer>().sortingOrder = 16;
				GameObject.Find(GameManager.Instance.selected_bowl + "_layer").GetComponent<Renderer>().sortingOrder = 17;
				GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = true;
			}
			
			// A hint hand appears only for a stain sprite whose alpha is still above 0.08: melt
			// shows hand2, splash1 hand3, splash2 hand4, splash3 hand6 and drops hand5. Stains
			// already wiped clean get no hint.
			if(gameObject.transform.name == "duster"){
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 15;
				if (GameObject.Find(GameManager.Instance.flavour + "_melt").GetComponent<tk2dSprite>().color.a <= 0.08f){				
				}else{GameObject.Find("hand2").GetComponent<MeshRenderer>().enabled = true;}
				if (GameObject.Find(GameManager.Instance.flavour + "_splash1").GetComponent<tk2dSprite>().color.a <= 0.08f){				
				}else{GameObject.Find("hand3").GetComponent<MeshRenderer>().enabled = true;}
				if (GameObject.Find(GameManager.Instance.flavour + "_splash2").GetComponent<tk2dSprite>().color.a <= 0.08f){				
				}else{GameObject.Find("hand4").GetComponent<MeshRenderer>().enabled = true;}
				if (GameObject.Find(GameManager.Instance.flavour + "_splash3").GetComponent<tk2dSprite>().color.a <= 0.08f){				
				}else{GameObject.Find("hand6").GetComponent<MeshRenderer>().enabled = true;}
				if (GameObject.Find(GameManager.Instance.flavour + "_drops").GetComponent<tk2dSprite>().color.a <= 0.08f){				
				}else{GameObject.Find("hand5").GetComponent<MeshRenderer>().enabled = true;}	
			}		
		}
		// ---------- scene 4 ends
		
		//scene 5 starts ----------
		if(Application.loadedLevel == 4){
			GameObject.Find("mouse_down").GetComponent<AudioSource>().Play();
			if(gameObject.transform.name == "blander"){
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 15;
				GameObject.Find(GameManager.Instance.flavour + "_mix").GetComponent<Renderer>().sortingOrder = 16;
				GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = true;
			}		
		}
		// ---------- scene 5 ends

		ActionDownEvent?.Invoke();
	}
	
	/// <summary>
	/// The object follows the pointer on every drag frame before any target test. A drop therefore
	/// takes effect the moment the object enters a target, not on release.
	/// </summary>
	void OnMouseDrag(){
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z); 	
		// The offset recorded in OnMouseDown is added back here, so the grab point stays under the
		// pointer.
		Vector3 pos = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;			
		gameObject.transform.position = pos;	
		
		//scene 3 starts ----------
		if(Application.loadedLevel == 2){			
			
			// The hit test uses strict inequalities against the target renderer's world bounds. A
			// position exactly on an edge does not count, and only the object's pivot position is
			// tested, not its whole sprite.
			if((pos.x > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.x) && (pos.x < GameObject.Find("rect").GetComponent<Renderer>().bounds.max.x) && (pos.y > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.y) && (pos.y < GameObject.Find("rect").GetComponent<Renderer>().bounds.max.y)){
				if((gameObject.transform.name == "knife_1") || (gameObject.transform.name == "knife_2") || (gameObject.transform.name == "knife_3")){
					gameObject.transform.GetComponent<Renderer>().sortingOrder = 2;
					GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
					// Destroy takes effect at the end of the frame, so the rest of this handler,
					// including ActionMoveEvent, still runs now. Later mouse events no longer
					// reach this object, so OnMouseUp will not snap it back.
					Destroy(gameObject.GetComponent<Drag>());	
					GameObject.Find("scene_3").GetComponent<script_3>().slices(gameObject);	
				}
			}
			
			// Each fruit collection dropped inside "rect2" is settled at sorting order 3, and its
			// tween is stopped rather than resumed. The collection then hands off to its own
			// script_3 method.
			if((pos.x > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.x) && (pos.x < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.x) && (pos.y > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.y) && (pos.y < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.y)){
				if(gameObject.transform.name == "slices_collection"){
					gameObject.transform.GetComponent<Renderer>().sortingOrder = 3;
					GameObject.Find("hand2").GetComponent<MeshRenderer>().enabled = false;
					// The tween is stopped before the component is removed, so the paused
					// animation cannot resume on the dropped object.
					iTween.Stop(gameObject);						
					Destroy(gameObject.GetComponent<Drag>());	
					GameObject.Find("scene_3").GetComponent<script_3>().move_blueberry();				
				}
				if(gameObject.transform.name == "strawberry_collection1"){
					gameObject.transform.GetComponent<Renderer>().sortingOrder = 3;
					GameObject.Find("hand2").GetComponent<MeshRenderer>().enabled = false;
					iTween.Stop(gameObject);
					Destroy(gameObject.GetComponent<Drag>());	
					GameObject.Find("scene_3").GetComponent<script_3>().move_strawberry();
				}
				if(gameObject.transform.name == "mango_collection1"){
					gameObject.transform.GetComponent<Renderer>().sortingOrder = 3;
					GameObject.Find("hand2").GetComponent<MeshRenderer>().enabled = false;
					iTween.Stop(gameObject);	
					Destroy(gameObject.GetComponent<Drag>());	
					GameObject.Find("scene_3").GetComponent<script_3>().move_mango();			
				}
			}	
				
		}
		// ---------- scene 3 ends
		
		//scene 4 starts ----------
		if(Application.loadedLevel == 3){
			
			// In level 3, the milk bottle, sugar bowl and filled bowls all share the "rect"
			// target. Each lowers its sorting orders back toward the scene, hides hand1, and calls
			// the matching script_4 pour method.
			if((pos.x > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.x) && (pos.x < GameObject.Find("rect").GetComponent<Renderer>().bounds.max.x) && (pos.y > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.y) && (pos.y < GameObject.Find("rect").GetComponent<Renderer>().bounds.max.y)){
				if(gameObject.transform.name == "milk_bottle"){
					gameObject.transform.GetComponent<Renderer>().sortingOrder = 2;
					GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = false;
					iTween.Stop(gameObject);
					Destroy(gameObject.GetComponent<Drag>());	
					GameObject.Find("scene_4").GetComponent<script_4>().pour_milk();
				}
				if(gameObject.transform.name == "sugar_bowl"){
					gameObject.transform.GetComponent<Renderer>().sortingOrder = 3;
					GameObject.Find("sugar2").GetComponent<Renderer>().sortingOrder = 4;
					GameObject.Find("sugar_bowl_layer").GetComponent<Renderer>().sortingOrder = 5;
					GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = false;
					iTween.Stop(gameObject);
					Destroy(gameObject.GetComponent<Drag>());	
					GameObject.Find("scene_4").GetComponent<script_4>().pour_sugar();
				}
				if((gameObject.transform.name == "filled_bowl1") || (gameObject.transform.name == "filled_bowl2") || (gameObject.transform.name == "filled_bowl3")){	
					gameObject.transform.GetComponent<Renderer>().sortingOrder = 2;
					GameObject.Find(GameManager.Instance.flavour).GetComponent<Renderer>().sortingOrder = 3;
					GameObject.Find(GameManager.Instance.selected_bowl + "_layer").GetComponent<Renderer>().sortingOrder = 4;
					GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = false;
					iTween.Stop(gameObject);
					Destroy(gameObject.GetComponent<Drag>());	
					GameObject.Find("scene_4").GetComponent<script_4>().pour_flavours();
				}
				
			}	
			
			// The duster is never dropped on a single target. Instead, it wipes five stain sprites
			// by being held over five separate rectangles, fading one stain per rectangle on each
			// drag frame.
			if(gameObject.transform.name == "duster"){
				// This pauses the wiping sound on every drag frame. Any rectangle below that
				// contains the pointer starts it again, so the sound plays only while the duster
				// is over a stain area.
				if(GameObject.Find("duster_sound").GetComponent<AudioSource>().isPlaying == true){
					GameObject.Find("duster_sound").GetComponent<AudioSource>().Pause();
				}			
				// "rect1" wipes the melt stain. Each drag frame inside it lowers that stain's
				// alpha by 0.006.
				if((pos.x > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.x) && (pos.x < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.x) && (pos.y > GameObject.Find("rect1").GetComponent<Renderer>().bounds.min.y) && (pos.y < GameObject.Find("rect1").GetComponent<Renderer>().bounds.max.y)){
					GameObject.Find("duster_sound").GetComponent<AudioSource>().Play();
					// Starting from alpha 1, it takes 154 drag frames inside the rectangle to
					// reach 0.076, the first value at or below 0.08. Fading stops once alpha is no
					// longer above 0.
					if(GameObject.Find(GameManager.Instance.flavour + "_melt").GetComponent<tk2dSprite>().color.a > 0){
						GameObject.Find(GameManager.Instance.flavour + "_melt").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find(GameManager.Instance.flavour + "_melt").GetComponent<tk2dSprite>().color.a - 0.006f);
					}				
					// Finishing requires all five stains at or below 0.08 alpha, not just the one
					// under the duster. It is checked only while the pointer is inside one of the
					// rectangles. On success it removes the duster's Drag component, stops the
					// sound, and calls move_duster.
					if (GameObject.Find(GameManager.Instance.flavour + "_melt").GetComponent<tk2dSprite>().color.a <= 0.08f){				
						if (GameObject.Find(GameManager.Instance.flavour + "_drops").GetComponent<tk2dSprite>().color.a <= 0.08f){
							if (GameObject.Find(GameManager.Instance.flavour + "_splash1").GetComponent<tk2dSprite>().color.a <= 0.08f){
								if (GameObject.Find(GameManager.Instance.flavour + "_splash2").GetComponent<tk2dSprite>().color.a <= 0.08f){
									if (GameObject.Find(GameManager.Instance.flavour + "_splash3").GetComponent<tk2dSprite>().color.a <= 0.08f){
										Destroy(GameObject.Find("duster").GetComponent<Drag>());
										GameObject.Find("duster_sound").GetComponent<AudioSource>().Stop();
										GameObject.Find("scene_4").GetComponent<script_4>().move_duster();
									}
								}
							}
						}
					}						
				}
				// "rect2" fades the drops stain with the same 0.006 step, followed by the same
				// five-stain completion check.
				if((pos.x > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.x) && (pos.x < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.x) && (pos.y > GameObject.Find("rect2").GetComponent<Renderer>().bounds.min.y) && (pos.y < GameObject.Find("rect2").GetComponent<Renderer>().bounds.max.y)){
					GameObject.Find("duster_sound").GetComponent<AudioSource>().Play();
					if(GameObject.Find(GameManager.Instance.flavour + "_drops").GetComponent<tk2dSprite>().color.a > 0){
						GameObject.Find(GameManager.Instance.flavour + "_drops").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find(GameManager.Instance.flavour + "_drops").GetComponent<tk2dSprite>().color.a - 0.006f);
					}				
					if (GameObject.Find(GameManager.Instance.flavour + "_melt").GetComponent<tk2dSprite>().color.a <= 0.08f){				
						if (GameObject.Find(GameManager.Instance.flavour + "_drops").GetComponent<tk2dSprite>().color.a <= 0.08f){
							if (GameObject.Find(GameManager.Instance.flavour + "_splash1").GetComponent<tk2dSprite>().color.a <= 0.08f){
								if (GameObject.Find(GameManager.Instance.flavour + "_splash2").GetComponent<tk2dSprite>().color.a <= 0.08f){
									if (GameObject.Find(GameManager.Instance.flavour + "_splash3").GetComponent<tk2dSprite>().color.a <= 0.08f){
										Destroy(GameObject.Find("duster").GetComponent<Drag>());
										GameObject.Find("duster_sound").GetComponent<AudioSource>().Stop();
										GameObject.Find("scene_4").GetComponent<script_4>().move_duster();
									}
								}
							}
						}
					}			
				}
				// "rect3" fades splash1. The rectangles are tested independently, so a position
				// inside several at once fades each matching stain in the same frame.
				if((pos.x > GameObject.Find("rect3").GetComponent<Renderer>().bounds.min.x) && (pos.x < GameObject.Find("rect3").GetComponent<Renderer>().bounds.max.x) && (pos.y > GameObject.Find("rect3").GetComponent<Renderer>().bounds.min.y) && (pos.y < GameObject.Find("rect3").GetComponent<Renderer>().bounds.max.y)){
					GameObject.Find("duster_sound").GetComponent<AudioSource>().Play();
					if(GameObject.Find(GameManager.Instance.flavour + "_splash1").GetComponent<tk2dSprite>().color.a > 0){
						GameObject.Find(GameManager.Instance.flavour + "_splash1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find(GameManager.Instance.flavour + "_splash1").GetComponent<tk2dSprite>().color.a - 0.006f);
					}				
					if (GameObject.Find(GameManager.Instance.flavour + "_melt").GetComponent<tk2dSprite>().color.a <= 0.08f){				
						if (GameObject.Find(GameManager.Instance.flavour + "_drops").GetComponent<tk2dSprite>().color.a <= 0.08f){
							if (GameObject.Find(GameManager.Instance.flavour + "_splash1").GetComponent<tk2dSprite>().color.a <= 0.08f){
								if (GameObject.Find(GameManager.Instance.flavour + "_splash2").GetComponent<tk2dSprite>().color.a <= 0.08f){
									if (GameObject.Find(GameManager.Instance.flavour + "_splash3").GetComponent<tk2dSprite>().color.a <= 0.08f){
										Destroy(GameObject.Find("duster").GetComponent<Drag>());
										GameObject.Find("duster_sound").GetComponent<AudioSource>().Stop();
										GameObject.Find("scene_4").GetComponent<script_4>().move_duster();
									}
								}
							}
						}
					}							
				}
				// "rect4" fades splash3, not splash2. The pairing of rectangles with stains is set
				// here, not by their numbering.
				if((pos.x > GameObject.Find("rect4").GetComponent<Renderer>().bounds.min.x) && (pos.x < GameObject.Find("rect4").GetComponent<Renderer>().bounds.max.x) && (pos.y > GameObject.Find("rect4").GetComponent<Renderer>().bounds.min.y) && (pos.y < GameObject.Find("rect4").GetComponent<Renderer>().bounds.max.y)){
					GameObject.Find("duster_sound").GetComponent<AudioSource>().Play();
					if(GameObject.Find(GameManager.Instance.flavour + "_splash3").GetComponent<tk2dSprite>().color.a > 0){
						GameObject.Find(GameManager.Instance.flavour + "_splash3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find(GameManager.Instance.flavour + "_splash3").GetComponent<tk2dSprite>().color.a - 0.006f);
					}				
					if (GameObject.Find(GameManager.Instance.flavour + "_melt").GetComponent<tk2dSprite>().color.a <= 0.08f){				
						if (GameObject.Find(GameManager.Instance.flavour + "_drops").GetComponent<tk2dSprite>().color.a <= 0.08f){
							if (GameObject.Find(GameManager.Instance.flavour + "_splash1").GetComponent<tk2dSprite>().color.a <= 0.08f){
								if (GameObject.Find(GameManager.Instance.flavour + "_splash2").GetComponent<tk2dSprite>().color.a <= 0.08f){
									if (GameObject.Find(GameManager.Instance.flavour + "_splash3").GetComponent<tk2dSprite>().color.a <= 0.08f){
										Destroy(GameObject.Find("duster").GetComponent<Drag>());
										GameObject.Find("duster_sound").GetComponent<AudioSource>().Stop();
										GameObject.Find("scene_4").GetComponent<script_4>().move_duster();
									}
								}
							}
						}
					}					
				}
				// "rect5" fades splash2. This is the last of the five wipe areas, and it repeats
				// the same completion check as the others.
				if((pos.x > GameObject.Find("rect5").GetComponent<Renderer>().bounds.min.x) && (pos.x < GameObject.Find("rect5").GetComponent<Renderer>().bounds.max.x) && (pos.y > GameObject.Find("rect5").GetComponent<Renderer>().bounds.min.y) && (pos.y < GameObject.Find("rect5").GetComponent<Renderer>().bounds.max.y)){
					GameObject.Find("duster_sound").GetComponent<AudioSource>().Play();
					if(GameObject.Find(GameManager.Instance.flavour + "_splash2").GetComponent<tk2dSprite>().color.a > 0){
						GameObject.Find(GameManager.Instance.flavour + "_splash2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find(GameManager.Instance.flavour + "_splash2").GetComponent<tk2dSprite>().color.a - 0.006f);
					}				
					if (GameObject.Find(GameManager.Instance.flavour + "_melt").GetComponent<tk2dSprite>().color.a <= 0.08f){				
						if (GameObject.Find(GameManager.Instance.flavour + "_drops").GetComponent<tk2dSprite>().color.a <= 0.08f){
							if (GameObject.Find(GameManager.Instance.flavour + "_splash1").GetComponent<tk2dSprite>().color.a <= 0.08f){
								if (GameObject.Find(GameManager.Instance.flavour + "_splash2").GetComponent<tk2dSprite>().color.a <= 0.08f){
									if (GameObject.Find(GameManager.Instance.flavour + "_splash3").GetComponent<tk2dSprite>().color.a <= 0.08f){
										Destroy(GameObject.Find("duster").GetComponent<Drag>());
										GameObject.Find("duster_sound").GetComponent<AudioSource>().Stop();
										GameObject.Find("scene_4").GetComponent<script_4>().move_duster();
									}
								}
							}
						}
					}	
				}
			}
		}
		// ---------- scene 4 ends
		
		//scene 5 starts ----------
		if(Application.loadedLevel == 4){			
			// In level 4, only the object named "blander" reacts to "rect". It settles at sorting
			// order 2 with its flavour mix at 3, then hands off to script_5.
			if((pos.x > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.x) && (pos.x < GameObject.Find("rect").GetComponent<Renderer>().bounds.max.x) && (pos.y > GameObject.Find("rect").GetComponent<Renderer>().bounds.min.y) && (pos.y < GameObject.Find("rect").GetComponent<Renderer>().bounds.max.y)){
				if(gameObject.transform.name == "blander"){
					gameObject.transform.GetComponent<Renderer>().sortingOrder = 2;
					GameObject.Find(GameManager.Instance.flavour + "_mix").GetComponent<Renderer>().sortingOrder = 3;
					GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = false;
					iTween.Stop(gameObject);
					// The component is removed before pour_flavour is called, so no further drag
					// frames can trigger the pour again.
					Destroy(gameObject.GetComponent<Drag>());	
					GameObject.Find("scene_5").GetComponent<script_5>().pour_flavour();
				}
			}	
		}
		// ---------- scene 5 ends

		ActionMoveEvent?.Invoke();
	}
    	
	/// <summary>
	/// Every release moves the object back to the position saved in OnMouseDown. A successful drop
	/// avoids this only because it removed this component first.
	/// </summary>
	void OnMouseUp(){
		Cursor.visible = true ;
		// This reads the shared static. If another Drag instance was pressed since this one, the
		// object returns to that instance's start position instead.
		gameObject.transform.position = setPosOnUP;
		
		//scene 3 starts ----------
		if(Application.loadedLevel == 2){
			// Releasing a knife or collection resumes its paused tween, plays the release sound,
			// and restores sorting order 2 with the hint hand hidden.
			if((gameObject.transform.name == "knife_1") || (gameObject.transform.name == "knife_2") || (gameObject.transform.name == "knife_3")){
				iTween.Resume(gameObject);
				GameObject.Find("mouse_up").GetComponent<AudioSource>().Play();
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find("hand").GetComponent<MeshRenderer>().enabled = false;
			}
			if((gameObject.transform.name == "slices_collection") || (gameObject.transform.name == "strawberry_collection1") || (gameObject.transform.name == "mango_collection1")){
				iTween.Resume(gameObject);
				GameObject.Find("mouse_up").GetComponent<AudioSource>().Play();
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find("hand2").GetComponent<MeshRenderer>().enabled = false;
			}
		}
		// ---------- scene 3 ends
		
		//scene 4 starts ----------
		if(Application.loadedLevel == 3){
			// As on press, level 3 plays the release sound for any object before the name-specific
			// restores.
			GameObject.Find("mouse_up").GetComponent<AudioSource>().Play();
			if(gameObject.transform.name == "milk_bottle"){
				iTween.Resume(gameObject);
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 3;
				GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = false;
			}
			
			// On release, the sugar bowl group returns to orders 3, 4 and 5. These match the
			// orders a successful drop sets, so the resting look is the same either way.
			if(gameObject.transform.name == "sugar_bowl"){
				iTween.Resume(gameObject);
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 3;
				GameObject.Find("sugar2").GetComponent<Renderer>().sortingOrder = 4;
				GameObject.Find("sugar_bowl_layer").GetComponent<Renderer>().sortingOrder = 5;
				GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = false;
			}
			
			if((gameObject.transform.name == "filled_bowl1") || (gameObject.transform.name == "filled_bowl2") || (gameObject.transform.name == "filled_bowl3")){	
				iTween.Resume(gameObject);
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find(GameManager.Instance.flavour).GetComponent<Renderer>().sortingOrder = 3;
				GameObject.Find(GameManager.Instance.selected_bowl + "_layer").GetComponent<Renderer>().sortingOrder = 4;
				GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = false;
			}
			
			// Releasing the duster stops its sound and hides all five hint hands, whichever were
			// shown on press. Stain alphas already faded are kept, so wiping continues where it
			// left off on the next drag.
			if(gameObject.transform.name == "duster"){
				GameObject.Find("duster_sound").GetComponent<AudioSource>().Stop();
				iTween.Resume(gameObject);
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 4;
				GameObject.Find("hand2").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("hand3").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("hand4").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("hand5").GetComponent<MeshRenderer>().enabled = false;
				GameObject.Find("hand6").GetComponent<MeshRenderer>().enabled = false;
			}
		}
		// ---------- scene 4 ends
		
		//scene 5 starts ----------
		if(Application.loadedLevel == 4){
			GameObject.Find("mouse_up").GetComponent<AudioSource>().Play();
			// On release, the blender returns to the same sorting orders a successful drop sets,
			// with its paused tween resumed.
			if(gameObject.transform.name == "blander"){
				iTween.Resume(gameObject);
				gameObject.transform.GetComponent<Renderer>().sortingOrder = 2;
				GameObject.Find(GameManager.Instance.flavour + "_mix").GetComponent<Renderer>().sortingOrder = 3;
				GameObject.Find("hand1").GetComponent<MeshRenderer>().enabled = false;
			}		
		}
		// ---------- scene 5 ends


		ActionUpEvent?.Invoke();
	}
}
