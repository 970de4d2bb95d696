/*
 * Runs a wood-cutting loop. wood2 rides in with belt1 and the gears running, then stops. A public
 * woodmove call carries it through while layer1 scales up and cut particles play. Once the camera
 * returns, the wood and layer1 are reset and the loop replays until counter passes 3; then belt2,
 * gear3 and gear4 are paused and the finish prompt appears.
 */
using UnityEngine;

public class WoodCuttingLevel : MonoBehaviour {
	/// <summary>
	/// Finished passes, 0 on the first; woodDg uses it to pick the first-pass effect.
	/// </summary>
	int counter;
	void Start () {
		counter=0;
	scenario();
}

void scenario()
{
	iTween.MoveTo(GameObject.Find("wood2"),iTween.Hash("x",-0.95f,"y",-1.631806f,"time",4f,"easetype",iTween.EaseType.easeInOutExpo,
														   "oncomplete","woodDg","oncompletetarget",gameObject));									   

	
	GameObject.Find("belt1").GetComponent<tk2dSpriteAnimator>().Play();
	for(int i=1;i<=2;i++)
	    {
		iTween.Resume(GameObject.Find("gear"+i));
	}
					GameObject.Find("belt1").GetComponent<tk2dSpriteAnimator>().Resume();
}
	
void woodDg()
{
     	GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
     GameObject.Find("wood2").AddComponent<WoodPieceBehaviour>();
		GameObject.Find("belt1").GetComponent<tk2dSpriteAnimator>().Pause();
	for(int i=1;i<=2;i++)
	    {
		 iTween.Pause(GameObject.Find("gear"+i));
	  }
	// The first pass adds jellyeffect to wood2; later passes resume wood2's paused iTween instead.
	if(counter==0)
	    {
		GameObject.Find("wood2").AddComponent<jellyeffect>();
	}
	
	else
	{
		iTween.Resume(GameObject.Find("wood2"));
	}


}
/// <summary>
/// This is public and nothing in this class calls it; it continues the pass after woodDg.
/// </summary>
public void woodmove()
    {
	GameObject.Find("machinesound").GetComponent<AudioSource>().Play();
	iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.44f,"y",0f,"time",0.5f,"easetype",iTween.EaseType.easeInOutExpo));
	iTween.MoveTo(GameObject.Find("wood2"),iTween.Hash("x",11.34f,"y",-1.631806f,"time",4f,"delay",0.4f,"easetype",iTween.EaseType.easeInOutExpo,
														   "oncomplete","camerareset","oncompletetarget",gameObject));
	iTween.ScaleTo(GameObject.Find("layer1"),iTween.Hash("x",1f,"y",1f,"time",3f,"delay",0.4f,"easetype",iTween.EaseType.easeInOutExpo));
		GameObject.Find("cutpar").GetComponent<ParticleSystem>().Play();
		// 3.4 s is the 0.4 s delay plus the 3 s scale, so particles and sound stop as layer1
		// reaches full size, before wood2's move ends at 4.4 s.
		Invoke("stoppar",3.4f);
	}
	
	void stoppar()
	{
		GameObject.Find("cutpar").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("machinesound").GetComponent<AudioSource>().Stop();
		       	GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource>().Play();
	}
	
	void camerareset()
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",1.12f,"y",0f,"time",1f,"easetype",iTween.EaseType.easeInOutExpo,
														   "oncomplete","woodreset","oncompletetarget",gameObject));
	}
	
	void woodreset()
	{
		GameObject.Find("wood2").transform.localPosition=new Vector2(-7.63f,-1.631806f);
		// layer1's x scale goes back to 0 so the next ScaleTo grows it from nothing.
		GameObject.Find("layer1").transform.localScale=new Vector2(0,1);
		counter++;
		// counter goes to 1, 2 and 3 with a replay each time, and reaching 4 ends the loop, so
		// wood is cut four times.
		if(counter<=3)
		   {
			scenario();
		}
		else
		    {
			// belt1, gear1 and gear2 stay as woodDg paused them; only belt2, gear3 and gear4 are
			// paused here.
			GameObject.Find("belt2").GetComponent<tk2dSpriteAnimator>().Pause();
			for(int i=3;i<=4;i++)
			    {
				iTween.Pause(GameObject.Find("gear"+i));
			}
			endscene();
		}
	}
	
	void  endscene()
{
	iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",-0.11f,"y",-0.75f,"time",1f,"easetype",iTween.EaseType.easeInCubic,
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
	// Nothing in this class calls next; it loads Scene5 by name.
	Application.LoadLevel("Scene5");
}
	void Update () {
	
	
}
}
