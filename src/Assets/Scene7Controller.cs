/*
 * Chains the hammer's moves through iTween completion messages and Invoke: hammerrotate rocks the
 * hammer with its sound, and two seconds later stophammer stops both, fixes its angle and calls
 * hammer. The first four hammer calls bounce it into place, where hammerD adds DraggableItem and
 * jellynew, makes its collider a trigger and plays a sound. From the fifth call on, it moves away
 * instead, and endscene then brings in next with particles and sounds.
 */
using UnityEngine;
#pragma warning disable 0108
public class Scene7Controller : MonoBehaviour {
	public static int counter;
	int hammercounter=0;

	void Start () {
		counter = 0;
		hammercounter=0;
		GameManager.Instance.collider=false;
	}
	public void hammer()
	{
		hammercounter+=1;
		// Calls one to four take this branch, and from the fifth on the hammer leaves.
		if(hammercounter<=4)
		{
			iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",-3.355442f,
				"y",-1.020955f,
				"time",1,
				"easetype",iTween.EaseType.easeOutBounce,"oncomplete","hammerD","oncompletetarget",this.gameObject));
			GameManager.Instance.collider=false;
		}
		else
		{
			iTween.MoveTo(GameObject.Find("hammer"),iTween.Hash("x",-7.2705f
				,"y",-1.385146f,
				"time",1f,
				"easetype",iTween.EaseType.linear,"oncomplete","endscene","oncompletetarget",this.gameObject));
		}
	}
	void hammerD()
	{
		GameObject.Find("hammer").AddComponent<DraggableItem>();
		GameObject.Find("hammer").AddComponent<jellynew>();
		// Random.Range with ints excludes its top, so one of random1 to random14 plays.
		GameObject.Find("random"+Random.Range(1,15)).GetComponent<AudioSource> ().Play();
		GameObject.Find("hammer").GetComponent<BoxCollider>().isTrigger=true;
	}
	public void hammerrotate()
	{
		iTween.RotateTo(GameObject.Find("hammer"),iTween.Hash("z",0,"loopType",iTween.LoopType.pingPong,"speed",250,
			"easeType",iTween.EaseType.linear));

		Invoke("stophammer",2f);
		GameObject.Find("hammersound").GetComponent<AudioSource> ().Play();
	}
	void stophammer()
	{
		GameObject.Find("hammersound").GetComponent<AudioSource> ().Stop();
		iTween.Stop(GameObject.Find("hammer"));
		GameObject.Find("hammer").transform.localRotation=Quaternion.Euler(0,0,73.82f);

		hammer();
	}
	void endscene()
	{
		iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.06f
			,"y",1.44f,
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
		Application.LoadLevel(0);
	}
}
