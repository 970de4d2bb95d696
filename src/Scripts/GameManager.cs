/// <summary>
/// A single shared instance holds two flags for the game's scripts.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();
    public bool collider;
    public bool startgame;
}
