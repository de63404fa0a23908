using UnityEngine;

public class UiDebugDisplay : MonoBehaviour {
    PlayerControl player;
    float time;
    string in120SecSpeedValue;
    bool speedCaptured;
	// Use this for initialization
	void Start () {
	    // Without a GUIText component the script disables itself for good.
	    if( !guiText ) //if no text
        {
            enabled=false;  //disable script and
            return;         //exit
        }
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Only counts while World state is 0, so time is time spent in that state.
        if (World.Instance.state != 0)
        {
            return;
        }
        time += Time.deltaTime;

        // The speed is captured once, the first frame after 120 seconds, and then shown under the
        // live values.
        if ((time > 120) && !speedCaptured)
        {
            speedCaptured = true;
            in120SecSpeedValue = "vel x: " + player.velocity.x + "\n";
        }

       
        guiText.text = "time : " + time + "\nvel x: " + player.velocity.x + "\nvel y: " + player.velocity.y + "\n " + in120SecSpeedValue;
	}
}
