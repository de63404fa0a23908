using UnityEngine;

/// <summary>
/// Looks up the player but never uses it; fails if no object has the Player tag.
/// </summary>
public class UiDistance : MonoBehaviour {

    private PlayerControl playerControl;
	// Use this for initialization
	void Start () {
        playerControl = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
