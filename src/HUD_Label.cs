/*
 * Renders digits, time strings and star counts with immediate-mode GUI by cutting glyphs out of
 * one atlas texture. Each character is mapped to a glyph index by GetCharId, or parsed directly as
 * a digit, and that index selects the matching entries of the four position and size arrays. A
 * display method first sums glyph widths when it must center or right-align, then draws left to
 * right, advancing x by each glyph's scaled width.
 */
using UnityEngine;

public class HUD_Label : MonoBehaviour {
	public Texture2D star_texture;
	/// <summary>
	/// Glyph table indexed by GetCharId: px and py give each glyph's top-left corner in the atlas,
	/// and w and h give its size, with all four arrays in the same order.
	/// </summary>
	private float[] px = new float[]{52, 99, 134, 0, 40, 87, 127, 0, 42, 90, 137, 0, 176, 176, 201, 225, 225};
	private float[] py = new float[]{0, 0, 0, 57, 57, 57, 57, 113, 113, 113, 113, 0, 113, 48, 113, 113, 0 };
	private float[] w = new float[] { 47, 35, 40, 39, 49, 38, 47, 41, 44, 47, 39, 51, 25, 49, 24, 27, 29 };
	private float[] h = new float[] { 56, 56, 56, 56, 56, 55, 56, 56, 56, 56, 56, 56, 56, 65, 56, 65, 56 };
	protected int DisplayNumber (string str, int px = 0, int py = 0, float scale = 1, bool center = false, bool verticalCenter = false) {
		// info of entire string
		float _px = px, _py = py;
		float textWidth = 0;
		
		// count strind length
		foreach( char c in str) {
			string str1 = char.ConvertFromUtf32(c);
		    // Each character is parsed on its own, so any non-digit throws FormatException; the
		    // digit doubles as the glyph index.
		    int v =  int.Parse(str1);
		    textWidth += w[v] * scale;
		}
		
		// change position depending center flag
		if (center) {
			_px -= textWidth / 2;
		}
		
		// show string
		foreach( char c in str) {
			string str1 = char.ConvertFromUtf32(c);
		    int v =  int.Parse(str1);
		    // Vertical centering places py at the middle of each glyph separately, so glyphs of
		    // different heights are centered on the same line.
		    if (verticalCenter)
				_py = py - h[v] /2 * scale;
			DrawNumber(v, _px, _py, scale);
			_px +=  w[v] * scale;
		}
		return (int) textWidth; 
	}
	
	/// <summary>
	/// 3725.4 s with hour set gives "01:02:05".
	/// </summary>
	protected void DisplayTime(float secound,int px, int py, float scale, bool hour = false, bool center = false, bool mili = false) {
		// With the fraction shown, the time is rounded to hundredths first, so 5.996 s carries to 6.00.
		if (mili) secound = Mathf.Round(secound * 100) / 100f;
		int hours = Mathf.FloorToInt(secound/3600);
		// Minutes wrap at 60, so they stay between 0 and 59 even when hours are not displayed;
		// without hour, 3725.4 s shows as 02:05.
		int minutes = Mathf.FloorToInt(secound/(60) % 60);
		int seconds = Mathf.FloorToInt((secound%60));
		// The fractional part rounded to hundredths, as a whole number 0 to 99; 5.37 s gives 37.
		int hundredths = (int)((Mathf.Round((secound- seconds - minutes*60 - hours*60*60)*100))/100f * 100);  
		int _px = px;
		int stringWidth = 0;
		string textString = string.Empty;
		
		if (hour)
		{
			if (hours < 10){
				textString += "0" + hours;
			} else{
				textString += string.Empty+hours;
			}
			textString += ":";
			
		}
		
		if (minutes < 10){
			textString += "0" + minutes;
		} else{
			textString += string.Empty+minutes;
		}
		
		textString += ":";
		if (seconds < 10){
			textString += "0" + seconds;
		} else{
			textString += string.Empty+seconds;
		}
		
		if (mili) {
			
			string hundredthsText = string.Empty + hundredths;
			textString += ".";
			if (hundredths < 10)
			{
				hundredthsText = "0" + hundredths;
			} else {
				hundredthsText = string.Empty + hundredths;
			}
			if (hundredthsText.Length > 2)
				hundredthsText = hundredthsText.Substring(0, 3);
			textString += hundredthsText;
			
		}
		
		// The width is summed from truncated per-glyph widths, so centering matches the truncated
		// steps used while drawing.
		if (center) {
			foreach( char c in textString) {
				string str1 = char.ConvertFromUtf32(c);
				stringWidth += (int) (w[GetCharId(str1)] * scale);
			}
			_px -= stringWidth / 2;
		} 
		
		foreach( char c in textString) {
			string str1 = char.ConvertFromUtf32(c);
			DrawChar(str1, _px, py, scale);
			_px += (int) (w[ GetCharId( str1 )] * scale);
		}
	}
	
	
	protected void DisplayLevelTime (float secound, int px, int py, float scale, bool center = false, float zeroNumbers = 3) {
		int sec = (ushort)secound;
		// The fraction is truncated, not rounded, to zeroNumbers digits; with 3 digits, 4.2719 s
		// gives 271.
		int c = (int)((secound - sec) * Mathf.Pow(10 , zeroNumbers ));
		string czas;
		czas = "" + sec;
		// The fraction keeps its leading zeros; 12.05 gives "12.050s".
		czas += "." + c.ToString().PadLeft((int)zeroNumbers, '0');
		czas += "s";
		
		int _px = px;
		int textWidth = 0;
		
		if (center) {
			foreach( char s in czas) {
				string str1 = char.ConvertFromUtf32(s);
				textWidth += (int) (w[GetCharId(str1)] * scale);
			}
			_px -= textWidth/2;
		} 
		
		foreach( char s in czas) {
			string str1 = char.ConvertFromUtf32(s);
		    DrawChar(str1, _px, py, scale);
		    _px +=  (int)(w[GetCharId(str1)]*scale);
		}   
	}
	
	protected int DisplayCarStars (string stars, int px, int py, float scale, bool center = false, bool verticalCenter = false, bool right = false) 
	{
		int _px = px;
		int textWidth = 0;
		// A '^' glyph, which GetCharId maps to the same index as "star", is always drawn ahead of
		// the given text.
		string _stars = '^' + stars;
		
		
		// The width is measured only when aligning, so the return value is 0 when neither center
		// nor right is set; with both set, x moves left by one and a half widths.
		if (center || right) {
			foreach( char s in _stars ) {
				string str1 = char.ConvertFromUtf32(s);
				textWidth += (int) (w[GetCharId(str1)] * scale);
			}
			if (right)
				_px -= textWidth;
			
			if (center)
				_px -= textWidth / 2;
		} 
		
		foreach( char s in _stars) {
			string str1 = char.ConvertFromUtf32(s);
		    DrawChar(str1, _px, py, scale);
		    _px +=  (int)(w[GetCharId(str1)]*scale);
		}       	
		return textWidth;
	}
		  
	protected int DrawChar(string charValue, int x, int y, float scale = 1f){
		int id = GetCharId(charValue);
		DrawImage(x, y, px[id], py[id], w[id], h[id], scale);
		return (int)(w[id] * scale);
	}
	
	protected int GetCharId(string charValue){
		// Any string not listed falls through to index 0, so it draws as the glyph for 0.
		int id = 0;
		if (charValue == "0")
			id = 0;
		else if (charValue == "1") 
			id = 1;
		else if (charValue == "2") 
				id = 2;
		else if (charValue == "3") 
				id = 3;
		else if (charValue == "4")
				id = 4;
		else if (charValue == "5") 
				id = 5;
		else if (charValue == "6") 
				id = 6;
		else if (charValue == "7") 
				id = 7;
		else if (charValue == "8") 
				id = 8;
		else if (charValue == "9") 
				id = 9;
		else if (charValue == "+") 
				id = 10;
		else if (charValue == "star") 
				id = 11;
		else if (charValue == "^") 
				id = 11;
		else if (charValue == ":") 
				id = 12;
		else if (charValue == "clock") 
				id = 13;
		else if (charValue == ".") 
				id = 14;
		else if (charValue == ",") 
				id = 15;
		else if (charValue == "s") 
				id = 16;
		return id;
	}
		
	protected int DrawNumber (int id, float x, float y, float scale = 1f) {
		DrawImage(x, y, px[id], py[id], w[id], h[id], scale);
		return (int)(w[id] * scale);
	}	
	
	private void DrawImage (float px, float py, float tx, float ty, float w, float h, float scale = 1f){
		// Atlas coordinates are divided by 256 into the 0 to 1 range, and v is flipped because
		// texture coordinates start at the bottom; a glyph at ty 0 with h 56 samples from v
		// 0.78125 with a height of 0.21875.
		GUI.DrawTextureWithTexCoords(new Rect(px, py, w * scale, h * scale), star_texture, new Rect (tx / 256, 1- (h + ty) / 256, w / 256, h / 256));
	}
}
