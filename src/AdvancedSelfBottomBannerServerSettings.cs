using UnityEngine;

public class AdvancedSelfBottomBannerServerSettings : MonoBehaviour
{
	public bool 	debug;
	
	/// <summary>
	/// Start appends "?idp=...&amp;cid=..." here, and DownloadSettings appends the image name to
	/// imageUrl.
	/// </summary>
	public string 	settingsUrl 	= "http://banners.example/_selfb/smart/banner";
	public string 	imageUrl 		= "http://banners.example/_selfb/smart/images/";
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

}
