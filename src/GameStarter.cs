using UnityEngine;

/// <summary>
/// The start of scene 0: settings and saved progress, then the steering menu.
/// </summary>
public class GameStarter : MonoBehaviour {
	
	void Start () {
		Settings.init();
		Settings.hideButtons();
		UserSettings.CheckFirstRun();
		Application.LoadLevel(1);
	}
}
