/*
 * Holds a static visible flag, shared by every instance, that HUD_EndLevel sets true in Show and
 * false in Hide. OnGUI returns at once while the flag is false.
 */
using UnityEngine;

public class HUD_GooglePlayGames : MonoBehaviour {

	public static bool visible = true;
	
	private Texture2D gamesAchievementsTexture;
	private Texture2D gamesLeaderboardsTexture;
	private Texture2D gamesServicesTexture;
	
	protected Rect gamesAchievementsRect;
	protected Rect gamesLeaderboardsRect;
	protected Rect gamesServicesRect;
	protected Rect gamesSignOutRect;
	
	//login alert
	private Texture2D overlayTexture;
	private Texture2D loginTexture;
	
	protected Rect loginTextureRect;
	
	public static bool alertVisible;
	
	//login alert end
	
	private bool achievements;
	private bool services;
	private bool button;
	
	private float TOP_MARGIN = 20f;
	public int depth = -1;
	
	void Start () {
		
		
		
	}
	
	/// <summary>
	/// HUD_EndLevel calls this with no argument, so startScreen is false.
	/// </summary>
	public void SetType (bool startScreen = false)
	{
		
	}
	
	void Update () {
	
	}
		
	void OnGUI() {
	
		if (!visible) return;
		
	}
	
}
