/*
 * Plays a sawmill machine sequence as a chain of iTween moves, where each tween's oncomplete names
 * the next method to run on this GameObject. The camera pans and wood1 moves in, then pauses with
 * WoodPieceBehaviour attached. A public woodmove call sends it onward, and wood2, wood3 and wood4
 * slide out in staggered order. After each pass the pieces are put back and the pass is replayed
 * until resetcounter passes 3; then the machine effects stop and the end prompt appears. Every
 * object is reached by name through GameObject.Find, so the scene's object names must match
 * exactly.
 */
using UnityEngine;

public class SawmillMachineLevel : MonoBehaviour {
	/// <summary>
	/// Counts finished passes and starts at 0 for the first. woodDg reads it to pick the first-pass
	/// effect, and resetscene reads it to decide whether to replay.
	/// </summary>
	int resetcounter;
	void Start () {
		resetcounter=0;
		for(int i=1;i<=2;i++)
		{
			// The gears start paused so they turn only while wood travels. woodmove1 resumes them
			// and woodDg pauses them again.
			iTween.Pause(GameObject.Find("gear"+i));
		}

	
}
	
	/// <summary>
	/// Nothing in this class calls this. It disables the tk2dButton on machine, starts the machine
	/// sound and hides Arrow1 by setting its alpha to 0.
	/// </summary>
	void machine()
	{
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		for(int i=1;i<=2;i++)
		{
		// fan1, fan2, g1 and g2 get LoopRotate, and lite2 to lite4 get BlinkEffect. At the end,
		// resetscene pauses the fan and g tweens and removes only lite2's blink.
		GameObject.Find("fan"+i).AddComponent<LoopRotate>();
			GameObject.Find("g"+i).AddComponent<LoopRotate>();
			
		}
		for(int i=2;i<=4;i++)
		    {
			GameObject.Find("lite"+i).AddComponent<BlinkEffect>();
		}

		// iTween sends the oncomplete name as a message to oncompletetarget, so these private
		// methods are reached only by string. Renaming one breaks the chain without a compile
		// error.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0f,"y",0f,"time",1.5f,"delay",0.3f,"easetype",iTween.EaseType.easeInOutExpo,
														  "oncomplete","woodmove1","oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// This runs when machine's camera pan finishes and is also called directly by resetscene on
	/// each replay. The gears and belt start together with wood1's move, so they run only while the
	/// wood travels.
	/// </summary>
	void woodmove1()
	{
		iTween.MoveTo(GameObject.Find("wood1"),iTween.Hash("x",-1.63054f,"y",-1.414307f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo
														,"oncomplete","woodDg","oncompletetarget",gameObject));
		
		for(int i=1;i<=2;i++)
		   {
			iTween.Resume(GameObject.Find("gear"+i));
		}
		GameObject.Find("belt1").GetComponent<tk2dSpriteAnimator>().Play();
					GameObject.Find("belt1").GetComponent<tk2dSpriteAnimator>().Resume();
	}
	
	void woodDg()
	{
		// With int bounds, Random.Range excludes the maximum, so this picks one of random1 to
		// random14.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		GameObject.Find("wood1").AddComponent<WoodPieceBehaviour>();
		for(int i=1;i<=2;i++)
		   {
			iTween.Pause(GameObject.Find("gear"+i));
		}
		GameObject.Find("belt1").GetComponent<tk2dSpriteAnimator>().Pause();
		// On the first pass (resetcounter 0) wood1 gets jellyeffect. On replays its paused iTween
		// is resumed instead.
		if(resetcounter==0)
		    {
		  GameObject.Find("wood1").AddComponent<jellyeffect>();
	     }
		else
		      {
			iTween.Resume(GameObject.Find("wood1"));
		 }
		  	  }
	
	/// <summary>
	/// This is public and nothing in this class calls it. It continues after woodDg by moving wood1
	/// to x 6 while the camera pans to 9.44, and then changespite runs.
	/// </summary>
	public void woodmove()
    {
		iTween.MoveTo(GameObject.Find("wood1"),iTween.Hash("x",6f,"y",-0.6479763f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo,
															"oncomplete","changespite","oncompletetarget",gameObject));
		 iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.44f,"y",0f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo));
	}
	
	void changespite()
	{
	// Only wood2's tween carries the oncomplete, so clean1 fires at 2 s. wood3 (delay 1) and wood4
	// (delay 1.5) are still moving at that point and arrive at 3 s and 3.5 s.
	iTween.MoveTo(GameObject.Find("wood2"),iTween.Hash("x",10.27f,"y",-0.8394653f,"time",2f,"easetype",iTween.EaseType.easeInOutExpo,
															"oncomplete","clean1","oncompletetarget",gameObject));
		
    	iTween.MoveTo(GameObject.Find("wood3"),iTween.Hash("x",10.27f,"y",-0.8394653f,"time",2f,"delay",1f,"easetype",iTween.EaseType.easeInOutExpo));
		
	  	iTween.MoveTo(GameObject.Find("wood4"),iTween.Hash("x",10.27f,"y",-0.8394653f,"time",2f,"delay",1.5f,"easetype",iTween.EaseType.easeInOutExpo));
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		
		
	}
	
	void clean1()
	{
	// Again only wood2 chains onward, so clean2 starts 0.5 s after clean1.
	iTween.MoveTo(GameObject.Find("wood2"),iTween.Hash("x",10.27f,"y",-1.66f,"time",0.5f,"easetype",iTween.EaseType.easeInCubic,
															"oncomplete","clean2","oncompletetarget",gameObject));
		
    	iTween.MoveTo(GameObject.Find("wood3"),iTween.Hash("x",10.27f,"y",-1.66f,"time",0.5f,"delay",1f,"easetype",iTween.EaseType.easeInCubic));
		
	  	iTween.MoveTo(GameObject.Find("wood4"),iTween.Hash("x",10.27f,"y",-1.66f,"time",0.5f,"delay",1.5f,"easetype",iTween.EaseType.easeInCubic));
	}
	
	void clean2()
	{
	iTween.MoveTo(GameObject.Find("wood2"),iTween.Hash("x",16.78f,"y",-1.66f,"time",1.5f,"easetype",iTween.EaseType.easeInOutExpo));
		
    	iTween.MoveTo(GameObject.Find("wood3"),iTween.Hash("x",16.78f,"y",-1.66f,"time",1.5f,"delay",1f,"easetype",iTween.EaseType.easeInOutExpo));
		
	  	// camerareset hangs off wood4, the most delayed tween. It fires 1.5 + 1.5 = 3 s after
	  	// clean2 starts, when wood2 (1.5 s) and wood3 (2.5 s) have already arrived.
	  	iTween.MoveTo(GameObject.Find("wood4"),iTween.Hash("x",16.78f,"y",-1.66f,"time",1.5f,"delay",1.5f,"easetype",iTween.EaseType.easeInOutExpo
														,"oncomplete","camerareset","oncompletetarget",gameObject));
	}
	
	void camerareset()
	   {
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0f,"y",0f,"time",1.5f,"delay",0.3f,"easetype",iTween.EaseType.easeInOutExpo,
														  "oncomplete","resetscene","oncompletetarget",gameObject));
	}
	void resetscene()
	   {
		// The first pass runs with resetcounter at 0. Calls here raise it to 1, 2 and 3 and replay
		// each time, and the fourth call reaches 4 and ends, so the wood goes through four times.
		resetcounter++;
		if(resetcounter<=3)
		  {
		    GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
		   for(int i=2;i<=4;i++)
		      {
			 // The pieces go back to their start points before woodmove1 reruns. woodmove1 is
			 // called directly, skipping machine's pan, because camerareset has already returned
			 // the camera to 0,0.
			 GameObject.Find("wood"+i).transform.localPosition=new Vector2(5.38f,-0.6f);
		     }
		   GameObject.Find("wood1").transform.localPosition=new Vector2(-7.28f,-1.414307f);
		   woodmove1();
		  }
		else
		    {
			 for(int i=1;i<=2;i++)
		     {
			  iTween.Pause(GameObject.Find("fan"+i));
		      iTween.Pause(GameObject.Find("g"+i));
		     }
		// Only lite2 loses its blink and is set fully opaque; lite3 and lite4 are left as they
		// are.
		Destroy(GameObject.Find("lite2").GetComponent<BlinkEffect>());
		GameObject.Find("lite2").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
		endscene();
	}
}
	
	void  endscene()
{
		// Shows an ad, stops the sound started in machine and brings in next. nexteffect runs when
		// next arrives.
		TsAdsManager.ShowUnityAd();
			GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
	iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",-0.34f,"y",-0.33f,"time",1f,"easetype",iTween.EaseType.easeInCubic,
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

	
/// <summary>
/// Nothing in this class calls this. It loads Scene21 by name, which must be in the build's scene
/// list.
/// </summary>
void next()
{
	Application.LoadLevel("Scene21");
}
	void Update () {
	
	
}
}
