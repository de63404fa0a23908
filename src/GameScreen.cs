using UnityEngine;

public class GameScreen : MonoBehaviour {
    public static GameScreen Instance;

	void Awake () {
        Instance = this;
	}

    /// <summary>
    /// The sound setting is the PlayerPrefs key "SOUND" (1 on, 0 off) that TopWeekButton reads too.
    /// </summary>
    public bool isSoundEnabled()
    {
        return PlayerPrefs.GetInt("SOUND") != 0;
    }

    public void toggleSound()
    {
        PlayerPrefs.SetInt("SOUND", isSoundEnabled() ? 0 : 1);
    }
}
