using UnityEngine;

// The wobble is the component's own, so it ends when the component is destroyed.
public class jellynew : MonoBehaviour
{
    Vector3 scale;
    float timer;

    void Start()
    {
        scale = transform.localScale;
    }

    void Update()
    {
        timer += Time.deltaTime;
        float f = 0.1f * (float)System.Math.Sin(timer * 8);
        transform.localScale = new Vector3(scale.x * (1 + f), scale.y * (1 - f), scale.z);
    }
}
