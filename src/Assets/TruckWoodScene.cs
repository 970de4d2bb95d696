/*
 * Runs a loading step. A truck drives in while the four c buttons stay dimmed and disabled, then
 * the buttons and the first wood piece w1 become active. The c methods slide machine1 sideways or
 * machine up and down. While GameManager.Instance.startgame is true, Update pans the camera
 * between two fixed views depending on machine1's position. Each nextwood call activates the next
 * piece, and the fourth call resets the machines, drives the truck off and shows the next button.
 */
using UnityEngine;
#pragma warning disable 0108
public class TruckWoodScene : MonoBehaviour {
	int counter = 0;
	// Use this for initialization
	void Start () {
		TsAdsManager.InitializeAdmobInterstitial ();
		counter = 0;
		// Keeps Update from steering the camera until stoptruck sets it back to true.
		GameManager.Instance.startgame=false;
		iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",6.5f,"y",-1.2f,"time",3,"easetype",iTween.EaseType.linear,"oncomplete","stoptruck","oncompletetarget",this.gameObject));

		// Starts after a one-second delay, so the camera pans while the truck is still moving.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",7.5f,"y",0,"time",2.2f,"delay",1,"easetype",iTween.EaseType.linear));
		GameObject.Find("trucksound").GetComponent<AudioSource> ().Play();


		for(int i=1;i<=2;i++)
		{
			iTween.RotateTo(GameObject.Find("t"+i),iTween.Hash("z",-1080,"loopType",iTween.LoopType.loop,"speed",300,"easeType",iTween.EaseType.linear));
		}

		// Half alpha plus a disabled tk2dButton keeps c1 to c4 unusable until stoptruck restores
		// both.
		for(int i=1;i<=4;i++)
		{
			GameObject.Find("c"+i).GetComponent<tk2dSprite> ().color=new Color(1,1,1,0.5f);
			GameObject.Find("c"+i).GetComponent<tk2dButton> ().enabled=false;
		}
	}
	void stoptruck()
	{
		GameObject.Find("trucksound").GetComponent<AudioSource> ().Stop();


		for(int i=1;i<=2;i++)
		{
			iTween.Stop(GameObject.Find("t"+i));
		}

		for(int i=1;i<=4;i++)
		{
			GameObject.Find("c"+i).GetComponent<tk2dSprite> ().color=new Color(1,1,1,1);
			GameObject.Find("c"+i).GetComponent<tk2dButton> ().enabled=true;
			// Sits inside the loop, so a random clip is started four times, once per button.
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
		}


		GameManager.Instance.startgame = true;

		// Only w1 is activated here, and nextwood enables w2 to w4 one at a time.
		GameObject.Find("w1").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find("w1").AddComponent<jellyeffect>(); 
	}
	void c1()
	{
		// Uses speed rather than time, so the duration depends on how far machine1 is from the
		// target.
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
		// Uses local space, unlike c1 and c2, so 0.8 is measured in machine's parent.
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",0.8f
			,"speed",5
			,"islocal",true,
			"easetype",iTween.EaseType.linear,"oncomplete","stopc3","oncompletetarget",this.gameObject));
	}
	void c4()
	{
		iTween.MoveTo(GameObject.Find("machine"),iTween.Hash("y",-1.99f,
			"speed",5f,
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
	public void nextwood()
	{
		counter+=1;

		// Calls 1 to 3 enable w2 to w4 in turn, and call 4 ends the round. Later calls match no
		// branch and do nothing.
		if(counter==1)
		{
			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();

			GameObject.Find("w2").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("w2").AddComponent<jellyeffect>();



			// A finished piece gets sorting order 9 plus the count, from 10 for w1 up to 13 for
			// w4, so each later piece draws above the earlier ones.
			GameObject.Find("w1").GetComponent<tk2dSprite>().SortingOrder=9+counter;;

		 

		}

		if(counter==2)
		{
			GameObject.Find("w3").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("w3").AddComponent<jellyeffect>();
 
 
			GameObject.Find("w2").GetComponent<tk2dSprite>().SortingOrder=9+counter;

			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
		}
		if(counter==3)
		{
			GameObject.Find("w4").GetComponent<BoxCollider>().enabled=true;
			GameObject.Find("w4").AddComponent<jellyeffect>();
 
			GameObject.Find("w3").GetComponent<tk2dSprite>().SortingOrder=9+counter;;
			 

			GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
		}
		if(counter==4)
		{
		  
			GameObject.Find("w4").GetComponent<tk2dSprite>().SortingOrder=9+counter;;

			for(int i=1;i<=4;i++)
			{
				GameObject.Find("c"+i).GetComponent<tk2dSprite> ().color=new Color(1,1,1,0.5f);
				GameObject.Find("c"+i).GetComponent<tk2dButton> ().enabled=false;
			}

			// Puts both machines back at their start positions wherever the c buttons left them.
			GameObject.Find("machine").transform.localPosition=new Vector2(1.550509f,0.8f);

			GameObject.Find("machine1").transform.localPosition=new Vector2(-2.9f,1.595257f);

			iTween.MoveTo(GameObject.Find("back"),iTween.Hash("y",-6.2f
				,"time",1f,"delay",0.2f,
				"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",9.3f,"y",0,"delay",0.2f,
				"time",1.5f,"easetype",iTween.EaseType.linear));
GameObject.Find("trucksound").GetComponent<AudioSource> ().Play();

			// The truck leaves after one second and takes 2.5 seconds, and its completion runs
			// endscene. The wheel spins below start 0.2 seconds after it.
			iTween.MoveTo(GameObject.Find("truck"),iTween.Hash("x",19.2f,"y",-1.092727f,"time",2.5f,"delay",1,"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));


			for(int i=1;i<=2;i++)
			{
				iTween.RotateTo(GameObject.Find("t"+i),iTween.Hash("z",-1080,"delay",1.2f,"loopType",iTween.LoopType.loop,"speed",300,"easeType",iTween.EaseType.linear));
			}


			// Stops Update from issuing camera tweens that would override the pan to x 9.3 started
			// above.
			GameManager.Instance.startgame=false;


			GameObject.Find("Arrow20").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
    GameObject.Find("Arrow21").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
    GameObject.Find("Arrow22").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);


		}
	}
	void endscene()
	{
		GameObject.Find("trucksound").GetComponent<AudioSource> ().Stop();
iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",11.6f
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
			// DontDestroyOnLoad only keeps root objects, so each piece is detached from its parent
			// first, and then w1 to w4 survive the load of Scene4.
			GameObject.Find("w"+i).transform.parent = null;
			DontDestroyOnLoad(GameObject.Find("w"+i).transform);

		}

		Application.LoadLevel("Scene4");
	}

	// Update is called once per frame
	void Update () {
		// Issues a new one-second camera tween every frame. When machine1's local x is below 2.63
		// the camera heads to x 0, otherwise to x 7.5.
		if(GameManager.Instance.startgame)
		{
			if(GameObject.Find("machine1").transform.localPosition.x<2.63f)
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
