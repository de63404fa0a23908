/*
 * Tube obstacle trigger: tells a player who touches it about the hit. On reaching the remover, it
 * returns itself to the pool and reactivates its point zone so it can be reused.
 */
using UnityEngine;

public class Tube : MonoBehaviour {

    public Pool pool;
    public GameObject pointZone;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            other.gameObject.GetComponent<PlayerControl>().hitByTube();
        }

        if (other.gameObject.tag == "remover")
        {
            pool.free(gameObject);
            if (pointZone != null)
            {
                pointZone.SetActive(true);
            }
        }

    }
}
