/*
 * Holds the level menu's layout and paging state and computes that layout from the screen size.
 * CalculateRects sizes the grid from the column and row counts, shrinks it to fit below the
 * caption band, centers it, and places the page arrows; the derived class calls it once in Start
 * before drawing. Page changes tween the static menu_px by one screen width, and a flag blocks any
 * new change until the tween finishes.
 */
using UnityEngine;
using System.Collections;

public class HUD_LevelMenu_Settings : HUD_Label {
	public int nomCols = 6;
	public int nomRows = 3;
	public bool visible = true;
	
	protected int maxStars = 54;
	
	public Texture2D homeTexture;
	protected Rect homeRect;
	
	public Texture2D captionTexture;
	protected Rect captionRect;
	
	public Texture2D star0Texture;
	public Texture2D star1Texture;
	public Texture2D star2Texture;
	public Texture2D star3Texture;
	
	protected Rect star0TextureRect;
	protected Rect star1TextureRect;
	protected Rect star2TextureRect;
	protected Rect star3TextureRect;
	
	public Texture2D leftArrowTexture;
	public Texture2D rightArrowTexture;
	
	protected Rect leftArrowRect;
	protected Rect rightArrowRect;
	
	protected Rect leftArrowButtonRect;
	protected Rect rightArrowButtonRect;
	
	public Texture2D backgroundTexture;
	
	protected Texture2D backTexture;
	protected Rect backgroundTextureRect;
	
	public Texture2D blockTexture;
	
	protected Rect blockTextureRect;
	
	protected string title = "Select Level";
	protected float buttonScale = 1f;
	
	protected float menu_py;
	public Rect starsLabelRect;
	
	protected int selectedLevelId;
	protected int starsCount;
	protected Texture2D menuTexture;
	
	public Rect menuTextureRect;
	public Rect titleRect;
	
	
	protected float maxAllowedLevel;
	protected float buttonWidth;
	protected float buttonHeight;
	
	protected float horizontalMargin;
	protected float verticalMargin;
	
	/// <summary>
	/// Marker value: CalculateRects centers the grid only while menu_px still holds it. Because
	/// menu_px and activePage are static, they keep their values across scene loads, so a returning
	/// menu stays on the last page shown.
	/// </summary>
	protected static float menu_px = 69.69f;
	
	
	protected static int activePage;
	protected int pageCount;
	protected int levelsCount;
	private bool isTweening;
	
	protected void CalculateRects() {
		
		maxAllowedLevel = nomCols * nomRows;
		levelsCount = GameCore.LEVELS_COUNT;
		// maxAllowedLevel is a float, so this division is not truncated; 40 levels on an 18-slot
		// page give 2.22, which rounds up to 3 pages.
		pageCount = Mathf.CeilToInt(levelsCount / maxAllowedLevel);
		
		float startMenuButtonY = 100;
		
		horizontalMargin = Settings.scaleY(35);
		verticalMargin = Settings.scaleY(35);
		
		buttonWidth = Settings.scaleY(268);
		buttonHeight = Settings.scaleY(252);
		
		float captionButtomMargin = Settings.scaleY(225);
		captionRect = new Rect(Screen.width / 2f - Settings.scaleY(326)/2, (captionButtomMargin)/2 - Settings.scaleY(70) /2, Settings.scaleY(326), Settings.scaleY(70));
		homeRect = new Rect((captionButtomMargin )/2- Settings.scaleY(140)/2, (captionButtomMargin )/2 - Settings.scaleY(140)/2, Settings.scaleY(140), Settings.scaleY(140));
		 
		//calculate menu width and height
		float bottomMargin = 0;
		float prop;
		
		startMenuButtonY = captionButtomMargin;
		
		// At design size with 3 rows, this is 3 times 252 plus 2 times 35, which gives 826 scaled
		// units.
		float menuHeight = buttonHeight * nomRows + verticalMargin * (nomRows - 1);
		
		// When the grid would not fit under the caption band, the buttons and margins all shrink
		// by the same ratio, so the grid exactly fills the remaining height.
		if (menuHeight > Screen.height - captionButtomMargin - bottomMargin)
		{
			// proporcja
			prop = (Screen.height - captionButtomMargin - bottomMargin)/(menuHeight);
			buttonWidth *= prop;
			buttonHeight *= prop;
			
			horizontalMargin *= prop;
			verticalMargin *= prop;
		} else {
			prop = 1;	
		}
		
		// Reduces to buttonHeight / 252, so the level labels shrink in step with the buttons.
		buttonScale = 56 * (buttonHeight / 252) /56;
		
		// center horizontal
		if (menu_px == 69.69f)
			menu_px = Screen.width / 2f - buttonWidth * nomCols/2 - horizontalMargin* (nomCols - 1)/2;
		
		menu_py = startMenuButtonY;
		
		backgroundTextureRect.width = Screen.width;
		backgroundTextureRect.height = Screen.height;
		
		
		leftArrowRect = new Rect(verticalMargin,Screen.height / 2f - Settings.scaleY(leftArrowTexture.height) / 2, Settings.scaleY(leftArrowTexture.width), Settings.scaleY(leftArrowTexture.height));
		rightArrowRect = new Rect(Screen.width - Settings.scaleY(rightArrowTexture.width) - verticalMargin,leftArrowRect.y, Settings.scaleY(rightArrowTexture.width), Settings.scaleY(rightArrowTexture.height));
		
		// Tap areas are twice the arrow size and centered on the drawn arrow; for the right arrow
		// this holds when both arrow textures share a width.
		leftArrowButtonRect = new Rect(verticalMargin - Settings.scaleY(leftArrowTexture.width) / 2,Screen.height / 2f - Settings.scaleY(leftArrowTexture.height * 2) / 2, Settings.scaleY(leftArrowTexture.width * 2), Settings.scaleY(leftArrowTexture.height * 2));
		rightArrowButtonRect = new Rect(Screen.width - Settings.scaleY(rightArrowTexture.width) - verticalMargin - Settings.scaleY(leftArrowTexture.width) / 2,leftArrowButtonRect.y, Settings.scaleY(rightArrowTexture.width * 2), Settings.scaleY(rightArrowTexture.height * 2));
		
		// The arrow's midline is the vertical center of the screen, so this centers the grid,
		// possibly shrunk, on that line.
		menu_py = leftArrowRect.y + leftArrowRect.height / 2 - menuHeight / 2 * prop;
 
	}
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	protected void ShowNextPage() {
		
		if (isTweening)
			return;

		isTweening = true;
		// The page index changes at once, before the slide has run.
		activePage ++;
		
		
		
		float from = menu_px;
		float to = menu_px - Screen.width;
		
		// iTween calls updateNewValue with each interpolated value and TweenMoveFinished at the
		// end, both by name, so these strings must match the method names.
		Hashtable hashtable = iTween.Hash("from", from, "to", to, "time", 0.5f, "onupdate", "updateNewValue", "oncomplete", "TweenMoveFinished");
		iTween.ValueTo(gameObject, hashtable);
	}
	
	protected void ShowPreviousPage() {
		if (isTweening)
			return;
		
		isTweening = true;
		activePage --;
		
		float from = menu_px;
		float to = menu_px + Screen.width;
		
		Hashtable hashtable = iTween.Hash("from", from, "to", to, "time", 0.5f, "onupdate", "updateNewValue", "oncomplete", "TweenMoveFinished");
		iTween.ValueTo(gameObject, hashtable);
	}
	
	private void TweenMoveFinished() {
		isTweening = false;		
	}
	
	public void updateNewValue(float newValue) {
		menu_px = newValue;
	}
	
	
}
