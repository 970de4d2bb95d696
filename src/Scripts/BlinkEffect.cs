/*
 * Blinks the sprite, transparent then opaque, switching every half second.
 */
using UnityEngine;

public class BlinkEffect : MonoBehaviour
{
    float timer;

    void Update()
    {
        timer += Time.deltaTime;
        GetComponent<tk2dSprite>().color = new Color(1, 1, 1, (int)(timer * 2) % 2);
    }
}
