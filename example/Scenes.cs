// The host's layout of scenes 0-3, what Unity's scene files would hold: the objects, their components
// and references, a blank placeholder for each empty public texture, and the banners pointed at the
// banner stand-in.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// A setting: the banner stand-in on this machine.
	public static string bannerServer = Environment.GetEnvironmentVariable("BANNER_SERVER") ?? "http://127.0.0.1:8000";

	/// <summary>
	/// Hands Build and PointBottomBanner to the host's Player; Program calls this before its first
	/// Player.Load(0).
	/// </summary>
	public static void Install()
	{
		Player.buildScene = Build;
		Player.frameEnded = PointBottomBanner;
	}

	public static void Build(int level)
	{
		// Level 0 is the starter, 1 the steering menu and 2 the level menu; any other number, such
		// as 3 or 5, builds the driving scene.
		if (level == 0)
			Add<GameStarter>("GameStarter");
		else if (level == 1)
			Add<HUD_SteeringMenu>("SteeringMenu");
		else if (level == 2)
			Add<HUD_LevelMenu>("LevelMenu");
		else
			BuildGame();
		// Every level above 0 gets its own SoundClass object, and scene 0 gets none.
		if (level > 0)
			Add<SoundClass>("SoundClass");

		// This runs after all objects are added, so every component is covered. Only public
		// instance fields typed exactly Texture2D that are still null get a 128 by 128 blank named
		// after the field. A field typed Texture is skipped.
		foreach (GameObject go in Player.sceneObjects)
			foreach (Component c in go.GetComponents<Component>())
				foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (field.FieldType == typeof(Texture2D) && field.GetValue(c) == null)
						field.SetValue(c, new Texture2D(128, 128) { name = field.Name });
	}

	static void BuildGame()
	{
		// GetActiveLevel counts from 0, since GameCore indexes its star table with it, so index 0
		// logs as level 1.
		Debug.Log("[level] " + (Settings.GetActiveLevel() + 1));
		GameObject car = new GameObject("Car");
		car.transform.position = new Vector3(0, 1, 0);
		car.AddComponent<Rigidbody>();
		Child(car, "SteeringWheel").AddComponent<CarSteeringWheel>();
		// The start point stands at (10, 0, 20), turned 90 degrees about y, and holds the car,
		// which starts at (0, 1, 0).
		StartPoint start = Add<StartPoint>("StartPoint");
		start.transform.position = new Vector3(10, 0, 20);
		start.transform.localEulerAngles = new Vector3(0, 90, 0);
		start.car = car;

		Add<LevelCore>("LevelCore");
		Add<LevelClock>("LevelClock");
		Compass compass = Add<Compass>("Compass");
		// There are two waypoints, in this order. Compass ends the level once its count of taken
		// waypoints reaches the array length, here 2.
		compass.waypoints = new[] { AddWaypoint(compass, "Waypoint1"), AddWaypoint(compass, "Waypoint2") };

		Add<PeopleObstacle>("Pedestrian");
		Add<CarObstacle>("Traffic");
		Add<Lamp>("Lamp");
		Add<TopTruck>("TopTruck");
		Add<Wagon>("Wagon").gameObject.AddComponent<Rigidbody>();
		AmbulanceFlash flash = Add<AmbulanceFlash>("Ambulance");
		flash.redColor = Child(flash.gameObject, "Red");
		flash.whiteColor = Child(flash.gameObject, "White");
		RadarStarter radar = Add<RadarStarter>("RadarStarter");
		radar.radar = Child(radar.gameObject, "Radar");
		// The radar child starts inactive, so FindObjectOfType and GameObject.Find pass over it
		// until it is turned on.
		radar.radar.SetActive(false);

		GameObject hud = new GameObject("HUD");
		hud.AddComponent<HUD_Clock>();
		hud.AddComponent<HUD_SteerWheel>();
		hud.AddComponent<HUD_Gearbox>();
		hud.AddComponent<HUD_HealthBar>();
		hud.AddComponent<HUD_CheckPointBar>();
		hud.AddComponent<HUD_Live>();
		hud.AddComponent<HUD_Dock>();
		hud.AddComponent<HUD_Dump>();
		hud.AddComponent<HUD_SettingsMenu>().visible = true;
		hud.AddComponent<HUD_Pause>();
		hud.AddComponent<HUD_Failed>();
		hud.AddComponent<HUD_EndLevel>();
		AdvancedSelfBanner banner = hud.AddComponent<AdvancedSelfBanner>();
		banner.settingsUrl = bannerServer + "/_selfb/smart/banner";
		banner.imageUrl = bannerServer + "/_selfb/smart/images/";
	}

	// The side banner adds the bottom one in its Start; it is pointed here before its own Start.
	static void PointBottomBanner()
	{
		AdvancedSelfBottomBanner bottom = UnityEngine.Object.FindObjectOfType<AdvancedSelfBottomBanner>();
		// The bottom banner only exists after the side banner's Start, so bottom can be missing.
		// The prefix test makes repeat calls rewrite the URLs only once.
		if (bottom && !bottom.settingsUrl.StartsWith(bannerServer))
		{
			bottom.settingsUrl = bannerServer + "/_selfb/smart/banner";
			bottom.imageUrl = bannerServer + "/_selfb/smart/images/";
		}
	}

	static Waypoint AddWaypoint(Compass compass, string name)
	{
		Waypoint waypoint = Add<Waypoint>(name);
		waypoint.compass = compass;
		Child(waypoint.gameObject, "Marker").AddComponent<Renderer>();
		return waypoint;
	}

	/// <summary>
	/// Each call makes a new object even when the name is already taken; GameObject.Find then
	/// returns the first active one with that name.
	/// </summary>
	static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	static GameObject Child(GameObject parent, string name)
	{
		// Only the parent link is set. The position stays at zero and, with this Transform, does
		// not follow the parent.
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}
}
