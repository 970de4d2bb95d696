// Stand-in for 2D Toolkit: sprites with a colour and a sorting order, a sprite animator that keeps
// its state, and buttons that send their message to the target object that the scene sets, as the
// Inspector does. Player.Press and Player.Release click and hold them.
using UnityEngine;

public class tk2dSprite : Component
{
    public Color color = new Color(1, 1, 1, 1);
    public int SortingOrder;
}

public class tk2dSpriteAnimator : Component
{
    public bool Playing, Paused;
    public void Play() => Playing = true;
    public void Stop() => Playing = Paused = false;
    public void Pause() => Paused = true;
    public void Resume() => Paused = false;
}

public class tk2dButton : Behaviour
{
    public GameObject targetObject;
    public string messageName, releaseMessage;
}
