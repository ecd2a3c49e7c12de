using UnityEngine;

public class QualityCore {
	public static int QUALITY_TYPE = 0;
	
	/// <summary>
	/// Steps 0, 1, 2 and back to 0, and applies it.
	/// </summary>
	public static void NextQuality()
	{
		QUALITY_TYPE++;
		if (QUALITY_TYPE > 2)
			QUALITY_TYPE = 0;
		QualitySettings.SetQualityLevel(QUALITY_TYPE);
	}
}
