/*
 * Pulses the object forever between its scale and a tenth larger, 0.6 seconds each way.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour
{

    void Start()
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", this.gameObject.transform.localScale.x * 1.1f, "y", this.gameObject.transform.localScale.y * 1.1f, "easeType", iTween.EaseType.easeOutSine, "time", 0.6f, "loopType", iTween.LoopType.pingPong));
    }

}
