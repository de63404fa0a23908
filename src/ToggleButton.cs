/*
 * Shows an on or off sprite that matches the game's sound setting and flips that setting on each
 * click.
 */
using UnityEngine;

public class ToggleButton : MonoBehaviour {
    public SpriteRenderer spriteRenderer;
    public Sprite on;
    public Sprite off;
	// Use this for initialization
	void Start () {
        // This replaces any renderer assigned in the inspector with the one on this object.
        spriteRenderer = GetComponent<SpriteRenderer>();
        setSound();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        GameScreen.Instance.toggleSound();
        setSound();
    }


    public void setSound()
    {
        if (GameScreen.Instance.isSoundEnabled())
        {
            spriteRenderer.sprite = on;
        }
        else
        {
            spriteRenderer.sprite = off;
        }
    }
}
