using UnityEngine;

public class CameraFollow : MonoBehaviour {

	// Keeps the camera over the player; fails once the player is gone, so Remover switches it off.
	void Update () {
        Transform player = GameObject.FindGameObjectWithTag("Player").transform;
        transform.position = new Vector3(player.position.x, transform.position.y, transform.position.z);
	}
}
