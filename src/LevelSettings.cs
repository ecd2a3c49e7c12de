using UnityEngine;

/// <summary>
/// The same scales as Settings, under the name the in-level HUD uses.
/// </summary>
public class LevelSettings : Settings {
}
