/*
 * Fetches banner settings and then the banner image over HTTP. A subclass Start calls
 * DownloadSettings by name, a successful reply starts DownloadTexture, and that fills
 * bannerTexture.
 */
using UnityEngine;
using System.Collections;

public class AdvancedSelfBannerServer : AdvancedSelfBannerServerSettings
{
	protected Texture 	bannerTexture ;
	
	public string 		gameURL = string.Empty; 

	IEnumerator DownloadSettings()
	{
		if (debug)
		{
			Debug.Log( "DownloadSettings " + settingsUrl );
		}

		WWW www = new WWW ( settingsUrl  );
		
		yield return www;
		
		if (!string.IsNullOrEmpty ( www.error ) )
		{
			if (debug)
			{
				Debug.Log( "DownloadSettings error " + www.error);
			}	
		}
		else 
		{
			// A reply of "a*b" sets gameURL to "a" and appends "b.png" to imageUrl. Fewer than two
			// pieces stops here with no texture, and any extra pieces are ignored.
			string[] param = www.text.Split('*');
			
			if (param.Length < 2)
			{
				if (debug)
				{
					Debug.Log( "DownloadSettings error: unexpected response" );
				}
				yield break;
			}
			
			gameURL = param[0];
			
			imageUrl = imageUrl + param[1] + ".png"; 
			
			if (debug)
			{
				Debug.Log( "DownloadSettings gameURL: " + gameURL );
				Debug.Log( "DownloadSettings imageUrl: " + imageUrl );
			}	
			
			StartCoroutine( "DownloadTexture" );
		}
	}
	
	IEnumerator DownloadTexture()
	{
		if (debug) 
		{
			Debug.Log ("DownloadTexture " + imageUrl);
		}

		WWW www = new WWW (imageUrl);

		yield return www;

		if (!string.IsNullOrEmpty(www.error))
		{
			if (debug) 
			{
				Debug.Log ("DownloadSettings error " + www.error);
			}
		} 
		else 
		{
			// On error bannerTexture stays unset, and OnGUI draws nothing.
			bannerTexture = www.texture;
		}
	}

}
