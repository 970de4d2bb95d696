/*
 * Handles the trigger hits of one drag-and-drop game, sharing this single component among many
 * scene objects; each branch of OnTriggerEnter is picked by this object's name and by the other
 * collider's tag or name. A branch usually destroys colliders and drag components so the hit
 * cannot repeat, snaps objects to fixed local positions, starts sounds or particles, and starts an
 * iTween animation. The animation's oncomplete callback (backscene, stopgrainder,
 * backcuttingscene, backmachine or backdrill) runs on this same object and then calls a scene
 * controller found by name. Fields carry names and counts from a trigger to its later callback or
 * to a later trigger.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour
{
    /// <summary>
    /// otherchildname holds the first child of the wood hit by the blade, for stopgrainder to use
    /// once the move ends; newchild holds that wood's second child, for changesprite to show.
    /// </summary>
    public string otherchildname, newchild;
    /// <summary>
    /// Counts backscene calls; the count alone picks which of w4, w3, w2, w1 is parented to the
    /// truck.
    /// </summary>
    int counter;
    /// <summary>
    /// Target local y for the next dropped piece; it rises by 0.4 after each drop, so the first
    /// piece lands at -2.970743 and the second at -2.570743.
    /// </summary>
    float dropcounter;
    /// <summary>
    /// Set by the catch branch and read by the dryer branch, so the dryer step relies on a catch
    /// having happened first.
    /// </summary>
    string woodchildname;
    /// <summary>
    /// Name of the wood piece tool1 cut, saved for backcuttingscene.
    /// </summary>
    public string cutwood;
    /// <summary>
    /// Added to the cut mark's world x to get the grinder's end x, so a mark at x = 2.0 sends the
    /// grinder to 1.0.
    /// </summary>
    float cutlength = -1.0f;
    /// <summary>
    /// Each instance starts with no truck loads counted and the drop height at its lowest slot.
    /// </summary>
    void Start()
    {
        counter = 0;
        dropcounter = -2.970743f;
    }
    /// <summary>
    /// The branches are separate ifs, not else-ifs, so every branch whose condition holds runs, in
    /// the order written.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // Checks only the other object's tag, so any object carrying this script reacts to wood2;
        // removing the wood's behaviour and collider ends dragging and stops it from triggering
        // again.
        if (other.gameObject.tag == "wood2")
        {
            Destroy(other.gameObject.GetComponent<WoodPieceBehaviour>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
            // Setting localPosition from a Vector2 also sets local z to 0.
            other.transform.localPosition = new Vector2(1.865285f, -0.6479763f);
            other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
            // An alpha of 0 hides the guide arrow while keeping the object in the scene.
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Scene20").GetComponent<SawmillMachineLevel>().woodmove();
            
        }
        // Same hand-off as wood2 but for Scene21; layer and layer1 are given orders 5 and 6 so
        // they draw above the wood at order 3.
        if (other.gameObject.tag == "wood3")
        {
            Destroy(other.gameObject.GetComponent<WoodPieceBehaviour>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
            other.transform.localPosition = new Vector2(5.503572f, -1.631806f);
            other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
            GameObject.Find("layer").GetComponent<tk2dSprite>().SortingOrder = 5;
            GameObject.Find("layer1").GetComponent<tk2dSprite>().SortingOrder = 6;
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            GameObject.Find("Scene21").GetComponent<WoodCuttingLevel>().woodmove();
        }

        // The grinder cut begins when the blade object touches a piece tagged wood.
        if (this.gameObject.transform.name == "blade"&& other.gameObject.tag == "wood")
        {
            GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
            // The grinder's button effect and running tweens are removed before it is snapped and
            // re-aimed, so they cannot move it again.
            Destroy(GameObject.Find("grainder").GetComponent<ButtonEffect>());
      
            iTween.Stop(GameObject.Find("grainder"));
            // The guide arrow is picked by the static wood count, e.g. a count of 3 gives
            // "Arrow3"; it is then parked at (100, 100).
            iTween.Stop(GameObject.Find("Arrow"+SawmillTruckLevel.woodcounter));
            GameObject.Find("Arrow" + SawmillTruckLevel.woodcounter).transform.localPosition = new Vector2(100, 100);
            GameObject.Find("grainder").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            // Colliders on the grinder, the wood and the blade are destroyed so the cut cannot
            // restart while the tween runs.
            Destroy(GameObject.Find("grainder").GetComponent<DraggableItem>());
            Destroy(GameObject.Find("grainder").GetComponent<BoxCollider>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            // The wood's first child marks where the cut starts; its world x and y are written
            // into the grinder's localPosition.
            string childname = other.gameObject.transform.GetChild(0).transform.name;
            GameObject.Find("grainder").transform.localPosition = new Vector2(GameObject.Find(childname).transform.position.x, GameObject.Find(childname).transform.position.y);
            float finalpos = GameObject.Find(childname).transform.position.x + cutlength;
            GameObject.Find("cutpar").GetComponent<ParticleSystem>().Play();
            // A linear 2-second slide to finalpos, after which iTween calls stopgrainder on this
            // object.
            iTween.MoveTo(GameObject.Find("grainder"), iTween.Hash("x", finalpos, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "stopgrainder", "oncompletetarget", this.gameObject));
             // Stored in a field because stopgrainder runs later and needs the same child.
             otherchildname = other.gameObject.transform.GetChild(0).transform.name;
            // The parity of the shared wood count alternates two outcomes: even turns the first
            // child to z = 281 and gives it a 0.84 by 1.78 collider, and odd turns it to z = 0 and
            // later shows the second child.
            if (SawmillTruckLevel.woodcounter % 2 == 0)
            {
                this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
                iTween.RotateTo(GameObject.Find(otherchildname), iTween.Hash("z", 281, "time", 2f, "easetype", iTween.EaseType.linear));
                GameObject.Find(otherchildname).AddComponent<BoxCollider>();
                GameObject.Find(otherchildname).GetComponent<BoxCollider>().size = new Vector3(0.84f,1.78f,1f);
            }
            else
            {
                this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 5;
                iTween.RotateTo(GameObject.Find(otherchildname), iTween.Hash("z", 0, "time", 2f, "easetype", iTween.EaseType.linear));
                newchild = other.gameObject.transform.GetChild(1).transform.name;
                // Called by name after 0.1 s, so the second child is revealed just after the
                // rotation begins.
                Invoke("changesprite", 0.1f);
            }
            
        }

        // Handles a tree dropped onto the truck front.
        if (this.gameObject.name == "truckfront" && other.gameObject.tag == "tree")
        {
            // Random.Range with int bounds leaves out the maximum, so one of random1 to random14
            // plays.
            GameObject.Find("random"+Random.Range(1, 15)).GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("Arrow10").GetComponent<DownArrowEffect>());
            iTween.Stop(GameObject.Find("Arrow10"));
            // Arrow10 stops bouncing and moves to Arrow11's local position.
            GameObject.Find("Arrow10").transform.localPosition = new Vector2(GameObject.Find("Arrow11").transform.localPosition.x, GameObject.Find("Arrow11").transform.localPosition.y);
            Destroy(other.gameObject.GetComponent<DraggableItem>());
            Destroy(other.gameObject.GetComponent<BoxCollider>());
            GameObject.Find("Arrow10").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
            other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 11;
            // Resets the tree's scale before it is placed.
            other.gameObject.transform.localScale = new Vector2(1,1);
            // Each of w1 to w4 is set at a start point above its slot and bounces down for 1 s,
            // then backscene runs; a tree with any other name gets no tween, so backscene is not
            // called for it.
            if (other.gameObject.transform.name == "w4")
            {
                other.gameObject.transform.localPosition = new Vector2(4.238864f, 1.01856f);
                iTween.MoveTo(other.gameObject, iTween.Hash("x", 4.290147f, "y", -0.2737794f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "backscene", "oncompletetarget", this.gameObject));
            }
            if (other.gameObject.transform.name == "w3")
            {
                other.gameObject.transform.localPosition = new Vector2(4.34f,-0.103214f);
                iTween.MoveTo(other.gameObject, iTween.Hash("x", 4.34f, "y", -0.944f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "backscene", "oncompletetarget", this.gameObject));
            }
            if (other.gameObject.transform.name == "w2")
            {
                other.gameObject.transform.localPosition = new Vector2(3.556363f, 0.2083129f);
                iTween.MoveTo(other.gameObject, iTween.Hash("x", 3.509299f, "y", -1.033118f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "backscene", "oncompletetarget", this.gameObject));
            }
            if (other.gameObject.transform.name == "w1")
            {
                other.gameObject.transform.localPosition = new Vector2(3.902616f, 1.072426f);
                iTween.MoveTo(other.gameObject, iTween.Hash("x", 4.009378f, "y",  0.1115572f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce, "oncomplete", "backscene", "oncompletetarget", this.gameObject));
            }
        }



        // The machine object takes part in several steps, told apart by the other object's tag or
        // name.
        if (this.gameObject.name == "machine")
        {
            // A tagged piece is picked up: it becomes a child of the machine, and the drop branch
            // later reads it as child index 1.
            if (other.gameObject.tag == "pieces")
            {
                GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
                Destroy(other.gameObject.GetComponent<BoxCollider>());
                Destroy(other.gameObject.GetComponent<jellyeffect>());
                iTween.Stop(other.gameObject);
                // Reparenting comes before the localPosition write, so the offset is taken
                // relative to the machine.
                other.gameObject.transform.parent = this.gameObject.transform;
                other.GetComponent<tk2dSprite>().SortingOrder = 9;
                other.gameObject.transform.localPosition = new Vector2(-1.593011f, -3.299607f);
                this.gameObject.transform.localPosition = new Vector2(1.550508f, 0.8f);
                other.gameObject.transform.localScale = new Vector2(1.6f, 1.6f);
                GameObject.Find("Arrow20").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Arrow21").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                // Enables the drop collider only now, so the drop step can fire only after a piece
                // is held.
                GameObject.Find("drop").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("Arrow22").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);

            }
            if (other.gameObject.tag == "drop")
            {
                // Reads the held piece as child index 1 of machine, where the pieces branch placed
                // it.
                string childname = GameObject.Find("machine").transform.GetChild(1).transform.name;
                // Moves the piece under Scene3 and undoes the 1.6 scale it got while held.
                GameObject.Find(childname).transform.parent = GameObject.Find("Scene3").transform;
                GameObject.Find(childname).transform.localScale = new Vector2(1,1);
                // Bounces the piece into the stack at the current height, then raises the height
                // for the next one.
                iTween.MoveTo(GameObject.Find(childname), iTween.Hash("x", -2.177791f, "y",dropcounter, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
                dropcounter = dropcounter + 0.4f;
                GameObject.Find("Arrow20").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Arrow21").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Arrow22").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                // Tells Scene3's TruckWoodScene to bring in the next wood.
                GameObject.Find("Scene3").GetComponent<TruckWoodScene>().nextwood();
            }

            // Attaches the caught wood under the machine and moves machine and machine1 to set
            // positions.
            if (other.gameObject.tag == "catch")
            {
                GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
                other.gameObject.transform.localPosition = new Vector2(-2.262653f, -2.664649f);
                GameObject.Find("machine1").transform.localPosition = new Vector2(-2.153597f, 1.595257f);
                GameObject.Find("machine").transform.localPosition = new Vector2(1.552942f, -3.874115f);
                other.gameObject.transform.parent = GameObject.Find("machine").transform;
                iTween.Stop(other.gameObject);
                Destroy(other.gameObject.GetComponent<BoxCollider>());
                other.gameObject.transform.localScale = new Vector2(1.6f, 1.6f);
                // Enables the dryer collider so the dryer step can fire next.
                GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                GameObject.Find("Arrow20").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                // Saves the held wood's name for the dryer branch.
                woodchildname = GameObject.Find("machine").transform.GetChild(1).transform.name;

            }
            // The dryer is matched by name, and its collider is disabled at once so this step
            // fires once per catch.
            if (other.gameObject.name == "dryer")
            {
                GameObject.Find("random" + Random.Range(1, 15)).GetComponent<AudioSource>().Play();
                GameObject.Find("dryer").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("machine1").transform.localPosition = new Vector2( 4.45f,1.595257f);
                GameObject.Find("machine").transform.localPosition = new Vector2(1.55051f, -2.15f);
                // The wood is reparented under Scene4 before a linear 2 s slide to local x 15.74.
                GameObject.Find(woodchildname).transform.parent = GameObject.Find("Scene4").transform;
                iTween.MoveTo(GameObject.Find(woodchildname), iTween.Hash("x", 15.74f, "y", -1.63018f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
                GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
                GameObject.Find("Arrow20").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
                GameObject.Find(woodchildname).GetComponent<tk2dSprite>().SortingOrder = 1;
                // Tells Scene4's WoodCatcherScene to start the next catch.
                GameObject.Find("Scene4").GetComponent<WoodCatcherScene>().nextwoodcatcher();
            }

        }

        // GameManager.Instance.collider must be false and is set true at once, so only the first
        // cutting hit is handled until other code clears it.
        if (this.gameObject.transform.name == "tool1" && other.gameObject.tag == "cutting"&&!GameManager.Instance.collider)
        {
            GameObject.Find("sawsound").GetComponent<AudioSource>().Play();
            GameManager.Instance.collider = true;
            Destroy(other.gameObject.GetComponent<BoxCollider>());
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            // Snaps the saw onto the cut point before it moves.
            this.gameObject.transform.localPosition = new Vector2(other.gameObject.transform.localPosition.x, other.gameObject.transform.localPosition.y);
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 3;
            // The saw moves 0.5 down from the cut point over 3 s, then backcuttingscene runs.
            float x = other.gameObject.transform.localPosition.x;
                float y = other.gameObject.transform.localPosition.y - 0.5f;
            iTween.MoveTo(this.gameObject, iTween.Hash("x", x, "y", y, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "backcuttingscene", "oncompletetarget", this.gameObject));
            // Ping-pongs a 4-degree turn every 0.01 s alongside the move; backcuttingscene stops
            // it and resets the rotation.
            iTween.RotateTo(GameObject.Find("tool1"), iTween.Hash("z", 4f, "time", 0.01f, "islocal", true, "loopType", iTween.LoopType.pingPong, "easetype", iTween.EaseType.linear));
            // Saved so backcuttingscene can add a Rigidbody to the cut piece.
            cutwood = other.gameObject.transform.name;
            // The piece's first child is the hint; its tween is stopped and it is parked at (100,
            // 100).
            string childname =other.gameObject.transform.GetChild(0).transform.name;
            iTween.Stop(GameObject.Find(childname));
            GameObject.Find(childname).transform.localPosition = new Vector2(100, 100);
            GameObject.Find("cutpar").GetComponent<ParticleSystem>().Play();


            // The sign of the x scale mirrors the saw to face the piece being cut; for e1 and e2
            // the piece cut is also drawn in front of the other.
            if (other.gameObject.transform.name == "e1")
            {
                GameObject.Find("e2").GetComponent<tk2dSprite>().SortingOrder = 1;
                GameObject.Find("e1").GetComponent<tk2dSprite>().SortingOrder = 5;
                this.gameObject.transform.localScale = new Vector2(-0.5f, 0.5f);
            }
            if (other.gameObject.transform.name == "e2")
            {
                GameObject.Find("e1").GetComponent<tk2dSprite>().SortingOrder = 1;
                this.gameObject.transform.localScale = new Vector2(0.5f, 0.5f);
                GameObject.Find("e2").GetComponent<tk2dSprite>().SortingOrder = 5;
            }
            if (other.gameObject.transform.name == "e3")
            {
                this.gameObject.transform.localScale = new Vector2(0.5f, 0.5f);
            }
            if (other.gameObject.transform.name == "e4")
            {
                this.gameObject.transform.localScale = new Vector2(-0.5f, 0.5f);
            }
            if (other.gameObject.transform.name == "e5")
            {
                this.gameObject.transform.localScale = new Vector2(-0.5f, 0.5f);
            }
            if (other.gameObject.transform.name == "e6")
            {
                this.gameObject.transform.localScale = new Vector2(0.5f, 0.5f);
            }

        }

        // Tool2 needs no GameManager flag; destroying both colliders is what prevents a second
        // hit.
        if (this.gameObject.transform.name == "tool2" && other.gameObject.tag == "machine")
        {
            GameObject.Find("machinesound").GetComponent<AudioSource>().Play();

            Destroy(other.gameObject.GetComponent<BoxCollider>());
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            this.gameObject.transform.localPosition = new Vector2(other.gameObject.transform.localPosition.x, other.gameObject.transform.localPosition.y);
            // Shakes the tool in place for 2 s, then backmachine runs.
            iTween.ShakePosition(this.gameObject, iTween.Hash("amount", new Vector3(0.02f, 0.02f, 0.02f), "time", 2f, "oncomplete","backmachine","oncompletetarget",this.gameObject));

            string childname = other.gameObject.transform.GetChild(0).transform.name;
            iTween.Stop(GameObject.Find(childname));
            GameObject.Find(childname).transform.localPosition = new Vector2(100, 100);

        }

        // The drill shakes for 2 s, then backdrill runs; col3 and col4 also get a fixed place and
        // facing.
        if (this.gameObject.transform.name == "tool3" && other.gameObject.tag == "drill")
        {
            GameObject.Find("drillsound").GetComponent<AudioSource>().Play();

            Destroy(other.gameObject.GetComponent<BoxCollider>());
            Destroy(this.gameObject.GetComponent<DraggableItem>());
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            string childname = other.gameObject.transform.GetChild(0).transform.name;
            iTween.Stop(GameObject.Find(childname));
            GameObject.Find(childname).transform.localPosition = new Vector2(100, 100);
            iTween.ShakePosition(this.gameObject, iTween.Hash("amount", new Vector3(0.02f, 0.02f, 0.02f), "time", 2f, "oncomplete", "backdrill", "oncompletetarget", this.gameObject));
            this.gameObject.GetComponent<tk2dSprite>().SortingOrder = 1;
            if (other.gameObject.name == "col3")
            {
                this.gameObject.transform.localPosition = new Vector2(6.968231f, -0.7390035f);
                this.gameObject.transform.localScale = new Vector2(0.8f, 0.8f);
            }
            if (other.gameObject.name == "col4")
            {
                this.gameObject.transform.localPosition = new Vector2(12.32518f, -0.7978693f);
                this.gameObject.transform.localScale = new Vector2(-0.8f, 0.8f);
            }

        }

        // The hammer reacts to two tags, one handled by Scene6 and one by Scene7, with the same
        // per-target placement.
        if (this.gameObject.transform.name == "hammer")
        {
            // Gated by the same GameManager flag as tool1, so only the first hammer hit is
            // handled.
            if (other.gameObject.tag == "hammer"&&!GameManager.Instance.collider)
            {
                GameManager.Instance.collider = true;
                Destroy(other.gameObject.GetComponent<BoxCollider>());
                Destroy(this.gameObject.GetComponent<DraggableItem>());
                Destroy(this.gameObject.GetComponent<BoxCollider>());
                string childname = other.gameObject.transform.GetChild(0).transform.name;
                iTween.Stop(GameObject.Find(childname));
                GameObject.Find(childname).transform.localPosition = new Vector2(100, 100);
                // Flips the hammer horizontally and removes its jellynew component before placing
                // it.
                this.gameObject.transform.localScale = new Vector2(-1, 1);
                Destroy(this.gameObject.GetComponent<jellynew>());
                if (other.gameObject.name == "col1")
                {
                    this.gameObject.transform.localPosition = new Vector2(0.6874018f, -0.2250691f);
                }
                if (other.gameObject.name == "col2")
                {
                    this.gameObject.transform.localPosition = new Vector2(2.18f, -0.2250691f);
                }
                if (other.gameObject.name == "col3")
                {
                    this.gameObject.transform.localPosition = new Vector2(1.636758f, -2.4892f);
                }
                // Scene6's HammerScene starts the swing.
                GameObject.Find("Scene6").GetComponent<HammerScene>().hammerrotate();
            }

            // Same steps as the hammer tag, with different spots for col1 to col4, handed to
            // Scene7's controller.
            if (other.gameObject.tag == "hammer2" && !GameManager.Instance.collider)
            {
                GameManager.Instance.collider = true;
                Destroy(other.gameObject.GetComponent<BoxCollider>());
                Destroy(this.gameObject.GetComponent<DraggableItem>());
                Destroy(this.gameObject.GetComponent<BoxCollider>());
                string childname = other.gameObject.transform.GetChild(0).transform.name;
                iTween.Stop(GameObject.Find(childname));
                GameObject.Find(childname).transform.localPosition = new Vector2(100, 100);
                this.gameObject.transform.localScale = new Vector2(-1, 1);
                Destroy(this.gameObject.GetComponent<jellynew>());
                if (other.gameObject.name == "col1")
                {
                    this.gameObject.transform.localPosition = new Vector2(-0.6536629f, -0.05930459f);
                }
                if (other.gameObject.name == "col2")
                {
                    this.gameObject.transform.localPosition = new Vector2(-0.7134591f, -1.753544f);
                }
                if (other.gameObject.name == "col3")
                {
                    this.gameObject.transform.localPosition = new Vector2(1.598679f, -0.5376779f);
                }
                if (other.gameObject.name == "col4")
                {
                    this.gameObject.transform.localPosition = new Vector2(1.658475f, -1.972798f);
                }
                GameObject.Find("Scene7").GetComponent<Scene7Controller>().hammerrotate();
            }
        }
    }

    /// <summary>
    /// Called when a tree finishes bouncing; the first call parents w4 to the truck, then w3, w2
    /// and w1, whichever tree actually landed.
    /// </summary>
    void backscene()
    {
        counter = counter + 1;

        if (counter == 1)
        {
            GameObject.Find("w4").transform.parent = GameObject.Find("truck").transform;
        }
        if (counter == 2)
        {
            GameObject.Find("w3").transform.parent = GameObject.Find("truck").transform;
        }
        if (counter == 3)
        {
            GameObject.Find("w2").transform.parent = GameObject.Find("truck").transform;
        }
        // After the fourth call no tree is parented, but truckenter is still called.
        if (counter == 4)
        {
            GameObject.Find("w1").transform.parent = GameObject.Find("truck").transform;
        }

        GameObject.Find("Scene2").GetComponent<SawmillTruckLevel>().truckenter();
    }

    /// <summary>
    /// Runs after the grinder slide: stops the particles and sound, restarts the truck level, and
    /// adds a Rigidbody so the cut child falls under physics.
    /// </summary>
    void stopgrainder()
    {
        GameObject.Find("cutpar").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Scene2").GetComponent<SawmillTruckLevel>().startgame();
        GameObject.Find(otherchildname).AddComponent<Rigidbody>();
        GameObject.Find(otherchildname).GetComponent<tk2dSprite>().SortingOrder = 10;
        GameObject.Find("blade").GetComponent<tk2dSprite>().SortingOrder = 35;
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();

    }
    /// <summary>
    /// Shows the second child by setting its alpha to 1.
    /// </summary>
    void changesprite()
    {
        GameObject.Find(newchild).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

    }
    /// <summary>
    /// Runs after the saw's downward move: stops effects and the rotation loop, resets the saw's
    /// angle, and drops the cut piece with a Rigidbody.
    /// </summary>
    void backcuttingscene()
    {
        GameObject.Find("cutpar").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("sawsound").GetComponent<AudioSource>().Stop();

        GameObject.Find(cutwood).AddComponent<Rigidbody>();
        iTween.Stop(GameObject.Find("tool1"));
        GameObject.Find("tool1").transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        GameObject.Find("Scene5").GetComponent<ToolSetupScene>().againdg();
    }
    /// <summary>
    /// Runs after the tool2 shake: Scene5's ToolSetupScene takes over and the machine sound stops.
    /// </summary>
    void backmachine()
    {
        GameObject.Find("Scene5").GetComponent<ToolSetupScene>().tool2();
        GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
    }
    /// <summary>
    /// Runs after the drill shake: Scene5's ToolSetupScene takes over and the drill sound stops.
    /// </summary>
    void backdrill()
    {
        GameObject.Find("Scene5").GetComponent<ToolSetupScene>().tool3();
        GameObject.Find("drillsound").GetComponent<AudioSource>().Stop();
    }
    void Update()
    {

    }
  
    
}
