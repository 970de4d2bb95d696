/*
 * Gives the object one full negative turn about z every two seconds, forever.
 */
using UnityEngine;

public class LoopRotate : MonoBehaviour
{

    void Start()
    {
        iTween.RotateBy(this.gameObject, iTween.Hash("z", -1, "easeType", iTween.EaseType.linear, "time", 2f, "loopType", iTween.LoopType.loop));
    }

}
