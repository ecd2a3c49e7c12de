using UnityEngine;
using System.Collections;

public class WWWTextureLoader: EventDispatcher {
	
	private string _url;
	
	public static WWWTextureLoader Create() {
		
		// Each loader gets its own GameObject to run the coroutine on.
		return new GameObject("WWWTextureLoader").AddComponent<WWWTextureLoader>();
		
	}
	
	public void LoadTexture(string url) {
		
		_url = url;
		
		// StartCoroutine runs up to the first yield at once, so _url is read before this returns.
		StartCoroutine( LoadCoroutin() );
		
	}
	
	private  IEnumerator LoadCoroutin () {
		// Start a download of the given URL
		var www = new WWW (_url);
 
		// wait until the download is done
		yield return www;
		
		if (www.error == null) dispatch("loaded", www.texture);
		www.Dispose();
	
	}	

	
}
