/*
 * Runs a staged drag-and-drop sequence. A truck drives in and the camera pans, then items h1 to
 * h12, three tools and the n items are each slid into place and made draggable in turn. Each step
 * moves an object with iTween and names the next method in oncomplete, so control passes by method
 * name to this GameObject, and renaming any of these methods breaks the chain. Each call to
 * startgame, againdg, tool2, tool3 or wall advances a per-phase counter. The counter decides
 * whether an item is presented again or the next phase starts.
 */
using UnityEngine;
#pragma warning disable 0108
public class ToolSetupScene : MonoBehaviour {
	/// <summary>
	/// Static, so it keeps its value across scene loads, which is why Start resets it. Calls 1 to
	/// 12 of startgame pick h1 to h12, and 13 or more bring in tool1.
	/// </summary>
	public static int counter = 0;
	
	int sawcounter=0;
	int machinecounter=0;
	int drillcounter=0;
	/// <summary>
	/// Index of the next n item. It starts at 0, so the wall phase presents n0 first, and only
	/// itemwalldg advances it.
	/// </summary>
	int againcounter=0;
	/// <summary>
	/// Static like counter, and reset in Start for the same reason.
	/// </summary>
	public static int fixcounter = 0;
	int wallcounter=0;
	// Use this for initialization
	void Start () {
		 
GameManager.Instance.collider=false;

wallcounter=0;
fixcounter=0;
againcounter=0;

		 	drillcounter=0;
 	sawcounter = 0;
					counter=0;
		machinecounter = 0;


		// The truck takes 3 seconds to arrive, and stoptruck then halts the wheels and sound. The
		// camera pan below waits 3.5 seconds, so it starts after the truck stops, and its
		// completion presents the first item through startgame.
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",-0.29f,"y",-1.082838f,"time",3,"easetype",iTween.EaseType.linear,"oncomplete","stoptruck","oncompletetarget",this.gameObject));

		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",8.43f,"y",0,"time",2.2f,"delay",3.5f,"easetype",iTween.EaseType.linear,"oncomplete","startgame","oncompletetarget",this.gameObject));

 
		for(int i=1;i<=2;i++)
		{
			// Loops forever on t1 and t2, and only the iTween.Stop calls in stoptruck end it.
			iTween.RotateTo(GameObject.Find("t"+i),iTween.Hash("z",1080,"loopType",iTween.LoopType.loop,"speed",300,"easeType",iTween.EaseType.linear));
		}
		GameObject.Find("trucksound").GetComponent<AudioSource> ().Play();
	}
	void stoptruck()
	{
		for(int i=1;i<=2;i++)
		{
			iTween.Stop(GameObject.Find("t"+i));
		}

		GameObject.Find("trucksound").GetComponent<AudioSource> ().Stop();
		// Random.Range with int bounds excludes the upper bound, so this picks one of random1 to
		// random14.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();

	}
	public void startgame()
	{
		counter+=1;

		if(counter<=12)
		{
 
		iTween.MoveTo(GameObject.Find("h"+counter),iTween.Hash("x",-6.11f
			,"y",1.8f,
			"time",1f,
			"islocal",true,
			"easetype",iTween.EaseType.spring,"oncomplete","itemdg","oncompletetarget",this.gameObject));
	}
	else
	{


		iTween.MoveTo(GameObject.Find("tool1"),iTween.Hash("x",4.941241f
			,"y",-0.09879601f,
			"time",1f,
			"islocal",true,
			"easetype",iTween.EaseType.easeOutBounce,"oncomplete","tool1Dg","oncompletetarget",this.gameObject));


	}
	}
	void itemdg()
	{
		// Reads counter when the tween ends. It reaches the item startgame just moved only if
		// startgame is not called again during that one-second tween.
		GameObject.Find("h"+counter).AddComponent<DraggableItem>();
		 
 		GameObject.Find("h"+counter).AddComponent<ButtonEffect>();
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
	}
	void tool1Dg()
	{
		GameObject.Find("tool1").AddComponent<DraggableItem>();

							// tool1Dg runs each time tool1 is presented, so the effect is added
							// only when it is not already there.
							if(!GameObject.Find("tool1").GetComponent<jellyeffect2>())
							{
			 GameObject.Find("tool1").AddComponent<jellyeffect2>();

							}
		GameObject.Find("tool1").GetComponent<BoxCollider>().isTrigger=true;
		GameObject.Find("tool1").transform.localScale=new Vector2(0.5f,0.5f);
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();

	}
public void againdg()
{
	GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
		sawcounter+=1;

		// Calls 1 to 5 send tool1 back to its start for another drag and clear
		// GameManager.Instance.collider. The sixth and later calls move it off to the right and
		// chain into tool2.
		if(sawcounter<=5)
		{
			
			iTween.MoveTo(GameObject.Find("tool1"),iTween.Hash("x",4.941241f
				,"y",-0.09879601f,
				"time",1f,
				"islocal",true,
				"easetype",iTween.EaseType.spring,"oncomplete","tool1Dg","oncompletetarget",this.gameObject));
				GameManager.Instance.collider=false;
		}
		else
		{
iTween.MoveTo(GameObject.Find("tool1"),iTween.Hash("x",17.05f
				,"y",-1.150848f,
				"time",1f,
				"islocal",true,
				"easetype",iTween.EaseType.spring,"oncomplete","tool2","oncompletetarget",this.gameObject));
		}
}
	public void tool2()
	{

		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
		machinecounter+=1;
		// The call from againdg makes this 1 and the next call makes it 2, and both present tool2.
		// The third call moves tool2 down, enables col3 and col4, and chains into tool3.
		if(machinecounter<=2)
		{
			iTween.MoveTo(GameObject.Find("tool2"),iTween.Hash("x",5.213809f
				,"y",0.9751562f,
				"time",1f,
				"islocal",true,
				"easetype",iTween.EaseType.spring,"oncomplete","tool2D","oncompletetarget",this.gameObject));
		}
		else
		{
		iTween.MoveTo(GameObject.Find("tool2"),iTween.Hash("x",6.004831f
			,"y",-4.74f
			,
			"time",1f,
			"islocal",true,
			"easetype",iTween.EaseType.spring,"oncomplete","tool3","oncompletetarget",this.gameObject));

GameObject.Find("col3").GetComponent<BoxCollider>().enabled=true;
GameObject.Find("col4").GetComponent<BoxCollider>().enabled=true;
	}
	}
	void tool2D()
	{
		GameObject.Find("tool2").AddComponent<DraggableItem>();
					if(!GameObject.Find("tool2").GetComponent<ButtonEffect>())
					{
						GameObject.Find("tool2").AddComponent<ButtonEffect>();

					}	GameObject.Find("tool2").GetComponent<BoxCollider>().isTrigger=true;
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();

	}
	public void tool3()
	{
		// Sorting order 50 draws tool3 in front of sprites with a lower order.
		GameObject.Find("tool3").GetComponent<tk2dSprite>().SortingOrder=50;
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
		//tool3
		drillcounter+=1;
		// Same pattern as tool2: the first two calls present tool3, and the third moves it off and
		// chains into wall.
		if(drillcounter<=2)
		{
			iTween.MoveTo(GameObject.Find("tool3"),iTween.Hash("x",6.337953f
				,"y",0.436595f,
				"time",1f,
				"islocal",true,
				"easetype",iTween.EaseType.spring,"oncomplete","tool3D","oncompletetarget",this.gameObject));
		}
		else
		{
		iTween.MoveTo(GameObject.Find("tool3"),iTween.Hash("x",6.004831f
			,"y",-4.74f
			,
			"time",1f,
			"islocal",true,
			"easetype",iTween.EaseType.spring,"oncomplete","wall","oncompletetarget",this.gameObject));
		}
	}
	void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",9.31f
			,"y",-1.51f,
			"time",1,
			"islocal",true,
			"easetype",iTween.EaseType.easeOutBounce,"oncomplete","nexteffect","oncompletetarget",this.gameObject));


		for(int i=1;i<=2;i++)
		{
			GameObject.Find("finaltaskparticles"+i).GetComponent<ParticleSystem>().Play();
		}
GameObject.Find("task2").GetComponent<AudioSource>().Play();
		GameObject.Find("task4").GetComponent<AudioSource>().Play();
	}
		void nexteffect()
	    {
		      
		   GameObject.Find("next").AddComponent<LeftArrowEffect>();

	    }
	void next()
	{
		Application.LoadLevel("Scene6");
	}
	void tool3D()
	{
		GameObject.Find("tool3").AddComponent<DraggableItem>();
		GameObject.Find("tool3").GetComponent<BoxCollider>().isTrigger=true;
		GameObject.Find("tool3").transform.localScale=new Vector2(0.8f,0.8f);
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
	}
	public void wall()
	{
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
		wallcounter+=1;

		// wallcounter values 1 to 6 pair with againcounter 0 to 5, so n0 to n5 are presented in
		// turn. The seventh call runs endscene.
		if(wallcounter<=6)
		{
		 

		iTween.MoveTo(GameObject.Find("n"+againcounter),iTween.Hash("x",-6.11f
			,"y",1.8f,
			"time",1f,
			"islocal",true,
			"easetype",iTween.EaseType.spring,"oncomplete","itemwalldg","oncompletetarget",this.gameObject));
		}
		else
		{


			endscene();
	}
	}
	void itemwalldg()
	{
		GameObject.Find("n"+againcounter).AddComponent<DraggableItem>();
 
 
		GameObject.Find("n"+againcounter).AddComponent<ButtonEffect>();
		// Incremented only after both components are added, because wall's tween and this callback
		// must address the same n item.
		againcounter+=1;
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
	}

	// Update is called once per frame
	void Update () {
		
	}
}
