/*
 * Displays a score either at once through setPoints or as a count-up started by startToCount.
 * Update then advances the count by one about every 0.15 seconds. It also tracks the best score
 * using the Best preference.
 */
using UnityEngine;

public class UiPoints : MonoBehaviour {
    tk2dTextMesh textMesh;

    public float timeCounter;
    float dt;
    public int totalPoints;
    public int best;
    public bool bNewBest;
    bool bStartToCount;
    float counterNow;
	// Use this for initialization
	void Start () 
    {
        bStartToCount = false;
        textMesh = GetComponent<tk2dTextMesh>();
        best = PlayerPrefs.GetInt("Best");

	}
	
	// Update is called once per frame
	void Update () 
    {
        if( !bStartToCount )
            return;

        dt += Time.deltaTime;
        if (dt > 0.15f)
        {
            dt = 0.0f;
            // At 60 frames per second, this runs every 10 frames, so a 20-point count-up takes
            // about 3.3 seconds.
            updateCounterNow();
        }


	}

    public void setPoints(int numPoints)
    {
        textMesh.text = ""+numPoints;
        totalPoints = numPoints;
        if (numPoints > best)
        {
            best = numPoints;
            bNewBest = true;
        }
    }

    public void setNewBest(bool bValue)
    {
        bNewBest = bValue;
    }

    public void updateCounterNow()
    {
        // The count stops at totalPoints: a total of 5 shows 1 through 5, and a total of 0 keeps
        // the 0 set by startToCount.
        if (counterNow > (totalPoints - 1))
        {
            return;
        }
        counterNow ++;
        textMesh.text = "" + counterNow;
    }

    public void startToCount(int points)
    {
        totalPoints = points;
        counterNow = 0;
        if (textMesh == null)
        {
            textMesh = GetComponent<tk2dTextMesh>();
        }
        textMesh.text = "" + counterNow;
        bStartToCount = true;
    }

    public void setBest(int best)
    {
        int storedBest = PlayerPrefs.GetInt("Best");
        if (storedBest > best)
        {
            // The parameter hides the best field, so only the text and the stored preference
            // change here.
            best = storedBest;
        }
        else
        {
            PlayerPrefs.SetInt("Best",best);
        }
        textMesh.text = "" + best;
    }
}
