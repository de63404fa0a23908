using UnityEngine;

public class PlayerControl : MonoBehaviour {
    public Vector2 velocity;

    /// <summary>
    /// A tube ends the play: the world leaves state 0.
    /// </summary>
    public void hitByTube()
    {
        World.Instance.state = 1;
    }
}
