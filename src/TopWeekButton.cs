/*
 * Plays the click sound unless the SOUND preference is 0, which includes a missing key, then loads
 * the TopWeekScores scene.
 */
using UnityEngine;

public class TopWeekButton : MonoBehaviour {
    public AudioClip playClip;
    private AudioSource audioSource;
	// Use this for initialization
	void Start () {
        audioSource = GetComponent<AudioSource>();
	}
	
	void OnMouseDown() {
        if (PlayerPrefs.GetInt("SOUND") != 0)
        {
            audioSource.PlayOneShot(playClip);
        }
        Application.LoadLevel("TopWeekScores");
	}
}
