/*
 * Drives the main menu's intro animation with iTween and handles its two buttons. Start begins
 * looping tilts and a title scale. Each tween's oncomplete names the next method, so the chain
 * runs StartMenuObjects, then rabbiteffect, then btneffect, which attaches the button effects.
 * play loads Scene2, and rateus forwards to TsAdsManager.RateUs.
 */
using UnityEngine;

public class MenuScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Screen.fullScreen=false;
		// Ping-pong loops rock each object between its current angle and ±5 degrees on z.
		iTween.RotateTo(GameObject.Find("e1"),iTween.Hash("z",5f,"loopType",iTween.LoopType.pingPong,  "speed", 15f,"easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("e2"),iTween.Hash("z",-5f,"loopType",iTween.LoopType.pingPong,  "speed", 15f,"easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("ea1"),iTween.Hash("z",5f,"loopType",iTween.LoopType.pingPong,  "speed", 15f,"easeType", iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("ea2"),iTween.Hash("z",-5f,"loopType",iTween.LoopType.pingPong,  "speed", 15f,"easeType", iTween.EaseType.linear));


		// Music starts only if it is not already playing, so coming back to the menu does not
		// restart it.
		if (!GameObject.Find ("bgsound").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find("bgsound").GetComponent<AudioSource>().Play();		
		}		
		// oncompletetarget points the callback at this object, since StartMenuObjects is defined
		// here rather than on the tweened "name" object.
		iTween.ScaleTo(GameObject.Find("name"),iTween.Hash("x",1f,"y",1f,"time",0.5f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete", "StartMenuObjects", "oncompletetarget", gameObject));


		iTween.MoveTo(GameObject.Find("r2"),iTween.Hash("x",3.500017f,"y",-1.740198f,"time",1f,"easetype",iTween.EaseType.spring));
	}
	public void StartMenuObjects(){
		// The title keeps pulsing between 1 and 0.7 scale after a 1 second delay; its nameefect
		// callback does nothing.
		iTween.ScaleTo(GameObject.Find("name"),iTween.Hash("x",0.7f,"y",0.7f,"time",0.5f,"delay",1f,"loopType",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInBounce,"oncomplete","nameefect","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("r1"),iTween.Hash("x",-3.004973f,"y",-0.8215639f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","rabbiteffect","oncompletetarget",gameObject));
	}
	
	void rabbiteffect(){

		iTween.MoveTo(GameObject.Find("play"),iTween.Hash("x",-1.435285f,"y",-1.07582f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		// The last button's completion starts btneffect, so button effects are attached only once
		// both buttons have arrived.
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",-1.07582f,"y",-2.320325f,"time",1f,"delay",0.1f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","btneffect","oncompletetarget",gameObject));

	}
	void nameefect(){


	}

	void btneffect(){
		GameObject.Find("play").AddComponent<jellyeffect>();
		GameObject.Find ("rateus").AddComponent<ButtonEffect>();
	}
	void play(){
		
		Application.LoadLevel("Scene2");
	}

	void rateus(){
		TsAdsManager.RateUs ();
	}
	// Update is called once per frame
	void Update () {
		// Set every frame, which keeps the screen locked to landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
