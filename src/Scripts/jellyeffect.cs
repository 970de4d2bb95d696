using UnityEngine;

public class jellyeffect : MonoBehaviour
{

    void Start()
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", this.gameObject.transform.localScale.x * 1.1f, "y", this.gameObject.transform.localScale.y * 0.9f, "easeType", iTween.EaseType.easeOutSine, "time", 0.4f, "loopType", iTween.LoopType.pingPong));
    }

}
