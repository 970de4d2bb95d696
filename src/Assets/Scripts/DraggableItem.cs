/*
 * Lets a sprite be dragged with the mouse and, depending on the loaded scene's build index, shows
 * hints, snaps pieces onto matching targets and advances per-scene counters. Unity calls
 * OnMouseDown, OnMouseDrag and OnMouseUp in that order. Down records the grab offset, raises the
 * sorting order and pauses tweens. Drag moves the object and tests it against its target. Up
 * restores the order, position and tweens. Pieces are paired with targets by name: a piece with a
 * prefix and number is matched to the scene object with the partner prefix and the same number,
 * found with GameObject.Find, and each handler raises its own event last.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DraggableItem : MonoBehaviour
{
	private Vector3 screenPoint;
	/// <summary>
	/// Difference between the object's world position and the cursor's world point at grab time;
	/// OnMouseDrag adds it back so the object keeps its grip point instead of jumping to centre
	/// under the cursor.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Local position captured in Start; OnMouseUp puts the object back here on every release that
	/// still reaches this component.
	/// </summary>
	public Vector3 myPos;
	/// <summary>
	/// Original sorting order of the tk2dSprite, restored on release after OnMouseDown raises it to
	/// 50.
	/// </summary>
	public int Sortorder;


	/// <summary>
	/// Each event is raised at the end of its mouse handler, after the scene-specific work; it is
	/// null when nothing has subscribed, which is why each call is guarded.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;


	
	/// <summary>
	/// Needs a tk2dSprite on the same object, since its sorting order is read here.
	/// </summary>
	void Start() {
		myPos = transform.localPosition;
		Sortorder = gameObject.GetComponent<tk2dSprite>().SortingOrder;
	}
	
	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// 50 draws the dragged sprite above the others while it is held.
		gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
		// Paused so a running tween does not fight the drag for the position; OnMouseUp resumes
		// it.
		iTween.Pause(gameObject);




		//////////////////lvl 6//////////////
		if (Application.loadedLevel == 6) {
			// In scene 6, grabbing piece hN shows target wN at alpha 0.5 as a hint, and nN does
			// the same for dN; OnMouseUp sets these back to alpha 0.
			for (int i=1; i<=16; i++) {
				if(name =="h"+i)
				{
					GameObject.Find("w"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0.5f);
				}
			}

			for (int i=0; i<=5; i++) {
				if(name =="n"+i)
				{
					GameObject.Find("d"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0.5f);
				}
			}
			for (int i=1; i<=16; i++) {
				if(name =="h"+i)
				{
					GameObject.Find("w"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0.5f);
				}
			}

			if(name =="tool1")
			{
				// Tools make their guide arrows fully opaque while held; for example, tool1 lights
				// Arrow1 to Arrow6.
				for (int i=1; i<=6; i++) {
					GameObject.Find("Arrow"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				}
			}

			if(name =="tool2")
			{
					GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
					GameObject.Find("Arrow11").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			}

			if(name =="tool3")
			{
				GameObject.Find("Arrow15").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				GameObject.Find("Arrow16").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			}
		}
		//////////lvl 1 //////////////

		if (Application.loadedLevel == 1) {
			if(name =="grainder")
			{
				// The grinder is raised above the blade, the blade animation plays, and the arrow
				// numbered by SawmillTruckLevel.woodcounter is shown; a counter of 2 lights
				// Arrow2.
				GetComponent<tk2dSprite>().SortingOrder=50;
				GameObject.Find("blade").GetComponent<tk2dSprite>().SortingOrder=35;
				GameObject.Find("blade").GetComponent<tk2dSpriteAnimator>().Play();
				GameObject.Find("Arrow"+SawmillTruckLevel.woodcounter).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			}
			for (int i=1; i<=4; i++) {
			// Pieces w1 to w4 show Arrow10, and the block below also attaches a DownArrowEffect to
			// it, which OnMouseUp removes.
			if(name =="w"+i)
			{
					GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			}
			}

			if(transform.name =="w1"||
			  transform.name =="w2"||
			  transform.name =="w3"||
			  transform.name =="w4")
			{
				GameObject.Find("Arrow10").AddComponent<DownArrowEffect>();
			}
		}
		////////////////lvl 7///////////////////
		if (Application.loadedLevel == 7) {
			// Scenes 7 and 8 use the same half-transparent hint scheme, with item/hint pairs 1 to
			// 3 and 1 to 4 respectively.
			for (int i=1; i<=3; i++) {
				if(name =="item"+i)
				{
					GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0.5f);
				}
			}
			if(name =="hammer")
			{
				for (int i=1; i<=3; i++) {
					GameObject.Find("Arrow"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				}
			}
		}
		////////////////lvl 8///////////////////
		if (Application.loadedLevel == 8) {
			for (int i=1; i<=4; i++) {
				if(name =="item"+i)
				{
					GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0.5f);
				}
			}
			if(name =="hammer")
			{
				for (int i=1; i<=4; i++) {
					GameObject.Find("Arrow"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
				}
			}
		}
		if (ActionDownEvent != null) {
			ActionDownEvent();
		}

	}
	
	void OnMouseDrag()
	{
		// The z of the screen point only sets the depth for ScreenToWorldPoint; the result is
		// forced onto z = 0 below so the object stays in the 2D plane.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y, 0f);


		/////////////////////level 6 ///////////////
		if (Application.loadedLevel == 6) {
			// The four nested tests form a square 1 unit wide centred on the target. With the
			// target at (2, 1), a piece at (2.3, 0.8) matches, but one at (2.6, 1) fails the x <
			// 2.5 test.
			for (int i=1; i<=16; i++) {
				if(transform.name =="h"+i)
				{
					if(GameObject.Find("h"+i).transform.position.x>GameObject.Find("w"+i).transform.position.x-0.5f)
					{
						if(GameObject.Find("h"+i).transform.position.y>GameObject.Find("w"+i).transform.position.y-0.5f)
						{
							if(GameObject.Find("h"+i).transform.position.x<GameObject.Find("w"+i).transform.position.x+0.5f)
							{
								if(GameObject.Find("h"+i).transform.position.y<GameObject.Find("w"+i).transform.position.y+0.5f)
								{

									// On a match the piece is hidden and the target is shown
									// fully. Removing this component and the collider stops
									// further drags, and OnMouseUp no longer resets the position.
									GameObject.Find("h"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
									GameObject.Find("w"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
									Destroy(gameObject.GetComponent<DraggableItem>());
									Destroy(gameObject.GetComponent<BoxCollider>());


									// Each pair has its own sound source, named random plus the
									// same number.
									GameObject.Find("random"+i).GetComponent<AudioSource>().Play();

									
									// Some pieces also reveal extra sprites when placed; for
									// example, h1 shows w20 and w21.
									if(transform.name=="h1")
									{
										for (int j=0; j<=1; j++) {
											GameObject.Find("w2"+j).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
										}

									}
									if(transform.name=="h8")
									{
										for (int j=5; j<=6; j++) {
											GameObject.Find("e"+j).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
										}
									}

									if(transform.name=="h11")
									{
										GameObject.Find("e1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
										GameObject.Find("e3").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
									}
									if(transform.name=="h9")
									{
										GameObject.Find("w22").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
										GameObject.Find("w23").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
									}		
									if(transform.name=="h7")
									{
										GameObject.Find("e2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
										GameObject.Find("e4").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
									}
									
									// Called after every successful h placement, not only the last
									// one.
									GameObject.Find("Scene5").GetComponent<ToolSetupScene>().startgame();
								}
							}
						}
					}
				}
			}
		}
		

		if (Application.loadedLevel == 6) {
			for (int i=0; i<=5; i++) {
				if(transform.name =="n"+i)
				{
					if(GameObject.Find("n"+i).transform.position.x>GameObject.Find("d"+i).transform.position.x-0.5f)
					{
						if(GameObject.Find("n"+i).transform.position.y>GameObject.Find("d"+i).transform.position.y-0.5f)
						{
							if(GameObject.Find("n"+i).transform.position.x<GameObject.Find("d"+i).transform.position.x+0.5f)
							{
								if(GameObject.Find("n"+i).transform.position.y<GameObject.Find("d"+i).transform.position.y+0.5f)
								{
									
								
									
									GameObject.Find("n"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
									GameObject.Find("d"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
									Destroy(gameObject.GetComponent<DraggableItem>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									
									// Static counter shared by all n pieces; wall() is called
									// after each placement, so any threshold check lives there.
									ToolSetupScene.fixcounter++;

									GameObject.Find("random"+i).GetComponent<AudioSource>().Play();
									GameObject.Find("Scene5").GetComponent<ToolSetupScene>().wall();
								}
							}
						}
					}
				}
			}
		}


		///////////////lvl 7//////////////////
		
		if (Application.loadedLevel == 7) {
			for (int i=1; i<=3; i++) {
				if(transform.name =="item"+i)
				{
					if(GameObject.Find("item"+i).transform.position.x>GameObject.Find("hint"+i).transform.position.x-0.5f)
					{
						if(GameObject.Find("item"+i).transform.position.y>GameObject.Find("hint"+i).transform.position.y-0.5f)
						{
							if(GameObject.Find("item"+i).transform.position.x<GameObject.Find("hint"+i).transform.position.x+0.5f)
							{
								if(GameObject.Find("item"+i).transform.position.y<GameObject.Find("hint"+i).transform.position.y+0.5f)
								{
									
									GameObject.Find("item"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
									GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
									Destroy(gameObject.GetComponent<DraggableItem>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									// HammerScene.counter is static and shared across items; it is
									// incremented before the check, so hammer() runs on exactly
									// the third placement.
									HammerScene.counter++;

									GameObject.Find("random"+i).GetComponent<AudioSource>().Play();

									if(HammerScene.counter==3)
									{
										GameObject.Find("Scene6").GetComponent<HammerScene>().hammer();
									}
								}
							}
						}
					}
				}
			}
			
		}
		////////////lvl 8///////////////////
		if (Application.loadedLevel == 8) {
			for (int i=1; i<=4; i++) {
				if(transform.name =="item"+i)
				{
					if(GameObject.Find("item"+i).transform.position.x>GameObject.Find("hint"+i).transform.position.x-0.5f)
					{
						if(GameObject.Find("item"+i).transform.position.y>GameObject.Find("hint"+i).transform.position.y-0.5f)
						{
							if(GameObject.Find("item"+i).transform.position.x<GameObject.Find("hint"+i).transform.position.x+0.5f)
							{
								if(GameObject.Find("item"+i).transform.position.y<GameObject.Find("hint"+i).transform.position.y+0.5f)
								{
									GameObject.Find("item"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
									GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
									Destroy(gameObject.GetComponent<DraggableItem>());
									Destroy(gameObject.GetComponent<BoxCollider>());
									
									GameObject.Find("random"+i).GetComponent<AudioSource>().Play();
									// Same pattern as scene 7, but hammer() runs when the fourth
									// item is placed.
									Scene7Controller.counter++;
									
									if(Scene7Controller.counter==4)
									{
										GameObject.Find("Scene7").GetComponent<Scene7Controller>().hammer();
									}
								}
							}
						}
					}
				}
			}
			
		}
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}


	}
	
	void OnMouseUp()
	{
		Cursor.visible=true;
		// Undoes the raise to 50 done in OnMouseDown.
		gameObject.GetComponent<tk2dSprite>().SortingOrder=Sortorder;
		iTween.Resume(gameObject);
		// Every release returns the object to its starting local position; only a match in
		// OnMouseDrag, which removes this component, leaves a piece where it was dropped.
		gameObject.transform.localPosition =myPos;

		////////////level 1 /////////////
		if (Application.loadedLevel == 1) {

			if(name =="grainder")
			{
				GetComponent<tk2dSprite>().SortingOrder=Sortorder;
				// Stops the blade animation started on grab and hides the arrow that was lit for
				// the current woodcounter.
				GameObject.Find("blade").GetComponent<tk2dSpriteAnimator>().Stop();
				GameObject.Find("blade").GetComponent<tk2dSprite>().SortingOrder=35;
				GameObject.Find("Arrow"+SawmillTruckLevel.woodcounter).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			}



			for (int i=1; i<=4; i++) {
				if(name =="w"+i)
				{
					GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}

				// This runs on each of the four loop passes for any object released in scene 1. It
				// removes the arrow effect, stops Arrow10's tweens and moves Arrow10 back to
				// Arrow11's local position.
				Destroy(GameObject.Find("Arrow10").GetComponent<DownArrowEffect>());
				iTween.Stop(GameObject.Find("Arrow10"));
				
				// Assigning a Vector2 to localPosition sets z to 0.
				GameObject.Find("Arrow10").transform.localPosition=new Vector2(GameObject.Find("Arrow11").transform.localPosition.x,
				                                                               GameObject.Find("Arrow11").transform.localPosition.y);
				

			}

		}
		/////////////lvl 6///////////


		if (Application.loadedLevel == 6) {
			// Hides the hints and arrows that OnMouseDown made visible for the same names.
			for (int i=1; i<=16; i++) {
				if(name =="h"+i)
				{
					GameObject.Find("w"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
			}

			for (int i=0; i<=5; i++) {
				if(name =="n"+i)
				{
					GameObject.Find("d"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
			}

			if(name =="tool1")
			{
				for (int i=1; i<=6; i++) {
					GameObject.Find("Arrow"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
			}

			if(name =="tool2")
			{
				GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				GameObject.Find("Arrow11").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			}
			if(name =="tool3")
			{
				GameObject.Find("Arrow15").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				GameObject.Find("Arrow16").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
			}
		}
		if (Application.loadedLevel == 7) {
			for (int i=1; i<=3; i++) {
				if(name =="item"+i)
				{
					GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
			}
			if(name =="hammer")
			{
				for (int i=1; i<=3; i++) {
					GameObject.Find("Arrow"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
			}
		}
		if (Application.loadedLevel == 8) {
			for (int i=1; i<=4; i++) {
				if(name =="item"+i)
				{
					GameObject.Find("hint"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
			}
			if(name =="hammer")
			{
				for (int i=1; i<=4; i++) {
					GameObject.Find("Arrow"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
				}
			}
		}
		// Fired after the position reset, so subscribers see the object back at myPos.
		if (ActionUpEvent != null) {
				ActionUpEvent();
		}
	}
}
