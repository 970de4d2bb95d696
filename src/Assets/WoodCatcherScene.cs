/*
 * Runs a catching step with four wood pieces, w1 to w4, tagged catch. dryer disables its own
 * button, starts blinking lights and spinning fans, and pans the camera. btntrue then enables the
 * c buttons, makes w4 interactive and sets GameManager.Instance.startgame. The c methods and
 * Update work as in the truck scene. Each nextwoodcatcher call activates another piece in reverse
 * order, and the fourth call shuts the effects down and shows the next button.
 */
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 0108
public class WoodCatcherScene : MonoBehaviour {
	int nextwood=0;
	// Use this for initialization
	void Start () {
		 


		GameManager.Instance.startgame=false;
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("c"+i).GetComponent<tk2dSprite> ().color=new Color(1,1,1,0.5f);
			GameObject.Find("c"+i).GetComponent<tk2dButton> ().enabled=false;
			// Every piece is tagged before any of them receives a collider.
			GameObject.Find("w"+i).transform.tag="catch";

		}
	}
	void dryer()
	{

		// Disabling both the button and its collider keeps dryer from running a second time.
		GameObject.Find("dryer").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("dryer").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		for(int i=1;i<=3;i++)
		{
			GameObject.Find("lite"+i).AddComponent<BlinkEffect>();

			GameObject.Find("fan"+i).AddComponent<LoopRotate>();
		}

		// btntrue runs only after the 0.5 second delay and the 2 second pan, so the buttons stay
		// disabled until then.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0,"y",0,"delay",0.5f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","btntrue","oncompletetarget",this.gameObject));
	}
	void btntrue()
	{
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("c"+i).GetComponent<tk2dSprite> ().color=new Color(1,1,1,1);
			GameObject.Find("c"+i).GetComponent<tk2dButton> ().enabled=true;
		}

			// w4 is the first piece to get a collider, and nextwoodcatcher gives the rest theirs
			// one at a time.
			GameObject.Find("w4").AddComponent<BoxCollider>();
			GameObject.Find("w4").AddComponent<jellyeffect>();
 
		GameManager.Instance.startgame=true;
	}
	void c1()
	{
		iTween.MoveTo(GameObject.Find("machine1"),iTween.Hash("x",10.01f,"y",1.595257f,
			"speed",5f,
			"easetype",iTween.EaseType.linear,"oncomplete","stopc2","oncompletetarget",this.gameObject));
	}
	void c2()
	{
		iTween.MoveTo(GameObject.Find("machine1"),iTween.Hash("x",-2.9f,"y",1.595257f,
			"speed",5f,
			"easetype",iTween.EaseType.linear,"oncomplete","stopc2","oncompletetarget",this.gameObject));
	}
	void c3()
	{
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",0.8f
			,"speed",5,
			"easetype",iTween.EaseType.linear,"oncomplete","stopc3","oncompletetarget",this.gameObject,"islocal",true));
	}

	void c4()
	{
		// Lowers machine further than the truck scene's c4, to local y -3.874115.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",-3.874115f
			,
			"speed",5,
			"easetype",iTween.EaseType.linear,"oncomplete","stopc4","oncompletetarget",this.gameObject,"islocal",true));
	}
	void stop1()
	{
		iTween.Stop(GameObject.Find("machine1"));
	}
	void stop()
	{
		iTween.Stop(GameObject.Find("machine"));
	}
	public void nextwoodcatcher()
	{
		nextwood+=1;
		Debug.Log(""+nextwood);

		// Counts 1 to 3 enable w3, w2 and w1, and count 4 ends the step. Higher counts do nothing.
		if(nextwood==1)
		{
		 
			GameObject.Find("w3").AddComponent<BoxCollider>();
			GameObject.Find("w3").AddComponent<jellyeffect>();


		}
		if(nextwood==2)
		{
		  
		 
			GameObject.Find("w2").AddComponent<BoxCollider>();
			GameObject.Find("w2").AddComponent<jellyeffect>();

		}
		if(nextwood==3)
		{
		 
			GameObject.Find("w1").AddComponent<BoxCollider>();
			GameObject.Find("w1").AddComponent<jellyeffect>();
		}
		if(nextwood==4)
		{
			 
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",7.5f,"y",0,"time",1,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));

			for(int i=1;i<=4;i++)
			{
				GameObject.Find("c"+i).GetComponent<tk2dSprite> ().color=new Color(1,1,1,0.5f);
				GameObject.Find("c"+i).GetComponent<tk2dButton> ().enabled=false;
			}
 
 GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
    GameObject.Find("Arrow20").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);

			for(int i=1;i<=3;i++)
			{
				iTween.Stop(GameObject.Find("fan"+i));
				// Removing BlinkEffect and setting alpha to 1 leaves each light fully visible
				// rather than wherever the blink stopped.
				Destroy(GameObject.Find("lite"+i).GetComponent<BlinkEffect>());
				GameObject.Find("lite"+i).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			}
			// Cleared after the camera tween above, so Update stops issuing camera tweens that
			// would compete with the pan to x 7.5 and its endscene callback.
			GameManager.Instance.startgame=false;
			iTween.MoveTo(GameObject.Find("machine1"),iTween.Hash("x",-6.01f,"y",1.595257f
				,"time",2,"delay",0.3f,
				"easetype",iTween.EaseType.linear));
			 
			iTween.MoveTo(GameObject.Find("back"),iTween.Hash("y",-4.47f
				,"time",1,
				"easetype",iTween.EaseType.linear));

		}
	}
	void endscene()
	{
		 
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",10.5f
			,"y",-0.4f,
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
		for(int i=1;i<=4;i++)
		{
			// Destroyed before the load, so that pieces kept by DontDestroyOnLoad do not carry
			// into Scene20.
			Destroy(GameObject.Find("w"+i));
		}
		Application.LoadLevel("Scene20");

	}

	// Update is called once per frame
	void Update () {
		if(GameManager.Instance.startgame)
		{
			if(GameObject.Find("machine1").transform.localPosition.x  < 2.63f)
			{
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0,"y",0,"time",1,"easetype",iTween.EaseType.linear));


			}
			else
			{
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",7.5f,"y",0,"time",1,"easetype",iTween.EaseType.linear));

			}




		}





	}
}
