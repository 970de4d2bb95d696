/*
 * Runs a truck-loading sawmill level driven by two counters. startgame is called once per piece:
 * woodcounter decides where the grainder tweens to and which col collider is enabled. After the
 * ninth call the grainder leaves and truckenter starts the truck phase. Each truckenter call
 * raises cameracounter, pans the camera and drives the truck to a stop. truckstop then makes the
 * next w object draggable, or on the fifth stop ends the level and shows an ad.
 */
using UnityEngine;

public class SawmillTruckLevel : MonoBehaviour {
	 /// <summary>
	 /// Being public static, this is shared by all instances and readable from other classes. Start
	 /// zeroes it, so a value left from an earlier run of the scene does not carry over.
	 /// </summary>
	 public static int woodcounter;
	 /// <summary>
	 /// Counts truckenter calls; truckstop reads it to choose what follows each stop.
	 /// </summary>
	 int cameracounter;
	void Start () {
		cameracounter=0;
		woodcounter=0;
		// Start makes the first startgame call itself, so woodcounter is 1 and col1 is enabled
		// before any other call.
		startgame();
		   
}
	/// <summary>
	/// Public wrapper for the interstitial ad; truckstop calls it on the fifth stop.
	/// </summary>
	public void showad(){
		TsAdsManager.ShowAdmobInterstitial();
	}
	
public void startgame(){
	GameObject.Find("blade").GetComponent<tk2dSpriteAnimator>().Stop();
	GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	// The counter is raised before the checks, so the n-th call uses n. Calls 1–4 use the first
	// grainder spot, and 5–8 use a second spot with the camera panned to x 9.5. Call 9 sends the
	// grainder away and starts the truck, and later calls only stop blade and play a sound.
	woodcounter++;
	if(woodcounter>=5&&woodcounter<=8)
	  { 
		iTween.MoveTo(GameObject.Find("grainder"),iTween.Hash("x",5.210401f,"y",-2.280008f,"time",1f,"easetype",iTween.EaseType.easeInOutExpo,"oncomplete","grainderdg",
															"oncompletetarget",gameObject));	
	    iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.5f,"y",0f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo));
		// One collider per call: col5 to col8 are enabled here, and col1 to col4 in the branch
		// below.
		GameObject.Find("col"+woodcounter).GetComponent<BoxCollider>().enabled=true;
	   }
    if(woodcounter<5)
	    {
		iTween.MoveTo(GameObject.Find("grainder"),iTween.Hash("x",-0.0576911f,"y",-2.284735f,"time",1f,"easetype",iTween.EaseType.easeInCubic,"oncomplete","grainderdg",
															"oncompletetarget",gameObject));
		GameObject.Find("col"+woodcounter).GetComponent<BoxCollider>().enabled=true;
	    }
	
	if(woodcounter==9)
	    {
		// This tween's oncomplete is the only place in this class that reaches truckenter; later
		// calls have to come through the public method.
		iTween.MoveTo(GameObject.Find("grainder"),iTween.Hash("x",8.222313f,"y",-6.23f,"time",1f,"easetype",iTween.EaseType.easeInOutExpo,"oncomplete","truckenter","oncompletetarget",gameObject));
		}
	}


void grainderdg(){

	// Runs after each grainder arrival at a work spot, calls 1 to 8, adding DraggableItem and
	// ButtonEffect each time.
	GameObject.Find("grainder").AddComponent<DraggableItem>();
	GameObject.Find("grainder").AddComponent<ButtonEffect>();
	// The blade gets a trigger BoxCollider only when it has none, so repeat calls leave exactly
	// one.
	if(!GameObject.Find("blade").GetComponent<BoxCollider>())
	{
	     GameObject.Find("blade").AddComponent<BoxCollider>();
		GameObject.Find("blade").GetComponent<BoxCollider>().isTrigger=true;
}
}

public void truckenter()
{
	 GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
	// cameracounter 1 to 4 drives the truck to x 19.1, 13.8, 8.13 and then 3.14, with the camera
	// following over 2 s. Value 5 sends it back to 19.2 over 4 s. Values above 5 only play the
	// truck sound.
	cameracounter++;
	if(cameracounter==1)
      {
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",17.42f,"y",0f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo));
		 iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",19.1f,"y",-1.092727f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo,
											  "oncomplete","truckstop","oncompletetarget",gameObject));	
            for(int i=1;i<=2;i++)
	     {
		  // t1 and t2 spin in ping-pong until truckstop calls iTween.Stop on them.
		  iTween.RotateTo(GameObject.Find("t"+i),iTween.Hash("z",1080f,"loopType",iTween.LoopType.pingPong,"speed",300f,"easeType",iTween.EaseType.easeInOutExpo));
	     }	
	  }
	
	if(cameracounter==2)
	   {
	    iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",10.1f,"y",0f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo));
	    iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",13.8f,"y",-1.092727f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo,
											  "oncomplete","truckstop","oncompletetarget",gameObject));	
		   for(int i=1;i<=2;i++)
	           {
		        iTween.RotateTo(GameObject.Find("t"+i),iTween.Hash("z",1080f,"loopType",iTween.LoopType.pingPong,"speed",300f,"easeType",iTween.EaseType.easeInOutExpo));
	             }	
		}
	
	if(cameracounter==3)
	  {
	   iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",5.99f,"y",0f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo));
	   iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",8.13f,"y",-1.092727f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo,
											  "oncomplete","truckstop","oncompletetarget",gameObject));	
		for(int i=1;i<=2;i++)
	          {
		  iTween.RotateTo(GameObject.Find("t"+i),iTween.Hash("z",1080f,"loopType",iTween.LoopType.pingPong,"speed",300f,"easeType",iTween.EaseType.easeInOutExpo));
	        }	
		}
	
	if(cameracounter==4)
	  {
	    iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0.26f,"y",0f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo));
	    iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",3.14f,"y",-1.092727f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo,
											   "oncomplete","truckstop","oncompletetarget",gameObject));	
		for(int i=1;i<=2;i++)
	          {
		  iTween.RotateTo(GameObject.Find("t"+i),iTween.Hash("z",1080f,"loopType",iTween.LoopType.pingPong,"speed",300f,"easeType",iTween.EaseType.easeInOutExpo));
	         }	
		}
	
	if(cameracounter==5)
	   {
	   iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",11.2f,"y",0f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo));
	   iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",19.2f,"y",-1.092727f,"time",4f,"easetype",iTween.EaseType.easeInOutExpo,
											 "oncomplete","truckstop","oncompletetarget",gameObject));	
		for(int i=1;i<=2;i++)
	         {
		  // The return trip uses -1080, so t1 and t2 turn the opposite way.
		  iTween.RotateTo(GameObject.Find("t"+i),iTween.Hash("z",-1080f,"loopType",iTween.LoopType.pingPong,"speed",300f,"easeType",iTween.EaseType.easeInOutExpo));
	          }	
	       }
}

void truckstop(){
	GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
	GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	for(int i=1;i<=2;i++)
	    {
		iTween.Stop(GameObject.Find("t"+i));
	     }
	
	if(cameracounter==1)
	   {
	     GameObject.Find("w4").AddComponent<DraggableItem>();
	     GameObject.Find("w4").AddComponent<jellyeffect>();
		// At the first stop, w4 is made draggable and all four w objects lose their Rigidbody.
		// Stops 2 to 4 then enable w3, w2 and w1 in turn.
		for(int i=1;i<=4;i++)
		    {Destroy(GameObject.Find("w"+i).GetComponent<Rigidbody>());
		}
	}
if(cameracounter==2)
	   {
	    GameObject.Find("w3").AddComponent<DraggableItem>();
	    GameObject.Find("w3").AddComponent<jellyeffect>();
		         GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
if(cameracounter==3)
	   {
	    GameObject.Find("w2").AddComponent<DraggableItem>();
	    GameObject.Find("w2").AddComponent<jellyeffect>();
		         GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
       }	
if(cameracounter==4)
	   {
	    GameObject.Find("w1").AddComponent<DraggableItem>();
	    GameObject.Find("w1").AddComponent<jellyeffect>();
		         GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
if(cameracounter==5)
      {
		// The fifth stop ends the level: endscene plays the finish effects, and then showad shows
		// the interstitial.
		endscene();
		  showad();
	}
	
}	

public void truckforward(){
}

void  endscene()
{
	// This move uses islocal, so 14.7, -1.1 is measured in next's parent space.
	iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",14.7f,"y",-1.1f,"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInCubic,
													  "oncomplete","nexteffect","oncompletetarget",gameObject));								
	for(int i=1;i<=2;i++)
	  {
	  GameObject.Find("finaltaskparticles"+i).GetComponent<ParticleSystem>().Play();
	}
	
	GameObject.Find("task2").GetComponent<AudioSource>().Play();
	GameObject.Find("task4").GetComponent<AudioSource>().Play();
	}
	
void  nexteffect()
{
	GameObject.Find("next").AddComponent<LeftArrowEffect>();
}

	
void next()
{
	// Nothing in this class calls next; it loads Scene3 by name.
	Application.LoadLevel("Scene3");
}
	void Update () {
	
}
}
