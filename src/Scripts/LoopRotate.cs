using UnityEngine;

public class LoopRotate : MonoBehaviour
{

    void Start()
    {
        iTween.RotateTo(this.gameObject, iTween.Hash("z", this.gameObject.transform.localRotation.eulerAngles.z - 360, "easeType", iTween.EaseType.linear, "time", 2f, "loopType", iTween.LoopType.loop));
    }

}
