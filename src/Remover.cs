/*
 * Destroys whatever enters this trigger and leaves a splash effect where it was. When the object
 * is tagged Player, it also stops the camera from following, hides any active health bar and
 * reloads the current level after two seconds.
 */
using UnityEngine;
using System.Collections;

public class Remover : MonoBehaviour {
    public GameObject splash;

    void OnTriggerEnter2D(Collider2D col)
    { 
        if (col.gameObject.tag == "Player")
        {
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraFollow>().enabled = false;
            if (GameObject.FindGameObjectWithTag("HealthBar") != null && GameObject.FindGameObjectWithTag("HealthBar").activeSelf)
                GameObject.FindGameObjectWithTag("HealthBar").SetActive(false);
            Instantiate(splash, col.transform.position, transform.rotation);
            Destroy(col.gameObject);
            // The coroutine runs on this Remover, not on the destroyed player, so the reload still
            // happens.
            StartCoroutine("ReloadGame");
        }
        else
        {
            Instantiate(splash, col.transform.position, transform.rotation);
            Destroy(col.gameObject);
        }
    }
    IEnumerator ReloadGame()
    {
        // ... pause briefly
        yield return new WaitForSeconds(2);
        // ... and then reload the level.
        Application.LoadLevel(Application.loadedLevel);
    }
}
