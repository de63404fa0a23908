using UnityEngine;

public class World : MonoBehaviour {
    public static World Instance;
    // 0 while the game is played.
    public int state;

	void Awake () {
        Instance = this;
	}
}
