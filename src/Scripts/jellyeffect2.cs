using UnityEngine;

public class jellyeffect2 : MonoBehaviour
{

    void Start()
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", this.gameObject.transform.localScale.x * 0.9f, "y", this.gameObject.transform.localScale.y * 1.1f, "easeType", iTween.EaseType.easeOutSine, "time", 0.3f, "loopType", iTween.LoopType.pingPong));
    }

}
