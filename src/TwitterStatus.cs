/*
 * Wraps one status dictionary, keeping it re-serialized as JSON along with its text and geo
 * values.
 */
using System.Collections;
using ANMiniJSON;

public class TwitterStatus {

	private string _rawJSON;	
	
	private string _text;
	private string _geo;
	
	public TwitterStatus(IDictionary JSON) {

		_rawJSON = ANMiniJSON.Json.Serialize(JSON);

		// Convert.ToString turns a null value into an empty string.
		_text = System.Convert.ToString( JSON["text"]);
		_geo = System.Convert.ToString( JSON["geo"] );
			
	}
	
	public string rawJSON {
		
		get {
			
			return _rawJSON;
		}	
	}
	
	public string text {
		
		get {
		
			return _text;
		}	
		
	}
	
	public string geo {
		
		get {
		
			return _geo;
		}	
		
	}
	
}
