/*
 * Lets the mouse drag the piece while its tweens are paused, then snaps it back to its starting
 * local position and resumes them on release.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class WoodPieceBehaviour : MonoBehaviour
{
    private Vector3 offset;
    public Vector3 myPos;

    void Start()
    {
        myPos = transform.localPosition;
    }

    void OnMouseDown()
    {
        // The offset keeps the grabbed point under the cursor, so the piece does not jump its
        // centre to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
        iTween.Pause(gameObject);
    }

    void OnMouseDrag()
    {
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);
    }

    void OnMouseUp()
    {
        gameObject.transform.localPosition = myPos;
        iTween.Resume(gameObject);
    }
}
