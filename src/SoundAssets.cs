/*
 * Lazily loads and caches each sound clip from the Audio folder under Resources, with one static
 * field and one getter per clip. Each getter loads its clip on first use, passes it to
 * DontDestroyOnLoad and returns the cached clip on later calls; SoundClass calls every getter once
 * from its Start. Because the fields are static, the clips outlive scene changes and are shared by
 * every caller.
 */
using UnityEngine;

public class SoundAssets : MonoBehaviour {
	
	private static AudioClip engineStart;
	private static AudioClip engineIdle;
	private static AudioClip crash;
	private static AudioClip connect;
	private static AudioClip gear;
	private static AudioClip star;
	private static AudioClip newRec;
	private static AudioClip click;
	private static AudioClip lion;
	private static AudioClip lion1;
	private static AudioClip clientCrash;
	private static AudioClip carDoorClose;
	private static AudioClip carHorn;
	private static AudioClip carSiren;
	
	

	public static AudioClip getEngineStart()
	{
		// Unity's bool conversion treats a null or destroyed object as false, so the clip is
		// loaded again if the cache was never filled or the asset was destroyed; if no clip is
		// found the field stays null and a later call tries again.
		if(!engineStart)
		{
			engineStart = Resources.Load("Audio/engine_start") as AudioClip;
			DontDestroyOnLoad(engineStart);
		}
		
		return engineStart;
	}
	
	public static AudioClip getEngineIdle()
	{
		if(!engineIdle)
		{
			// The file name differs from the getter: the idle loop comes from engine_idle_2.
			engineIdle = Resources.Load("Audio/engine_idle_2") as AudioClip;
			DontDestroyOnLoad(engineIdle);
		}
		
		return engineIdle;
	}
	
	public static AudioClip getCrash()
	{
		if(!crash)
		{
			crash = Resources.Load("Audio/crash1") as AudioClip;
			DontDestroyOnLoad(crash);
		}
		
		return crash;
	}
	
	public static AudioClip getConnect()
	{
		if(!connect)
		{
			connect = Resources.Load("Audio/connect") as AudioClip;
			DontDestroyOnLoad(connect);
		}
		
		return connect;
	}
	
	public static AudioClip getGear()
	{
		if(!gear)
		{
			gear = Resources.Load("Audio/gear") as AudioClip;
			DontDestroyOnLoad(gear);
		}
		
		return gear;
	}


	
	public static AudioClip getStar()
	{
		if(!star)
		{
			star = Resources.Load("Audio/star") as AudioClip;
			DontDestroyOnLoad(star);
		}
		
		return star;
	}
	
	public static AudioClip getNewRec()
	{
		if(!newRec)
		{
			newRec = Resources.Load("Audio/new_rec") as AudioClip;
			DontDestroyOnLoad(newRec);
		}
		
		return newRec;
	}
	
	public static AudioClip getClick()
	{
		if(!click)
		{
			click = Resources.Load("Audio/click") as AudioClip;
			DontDestroyOnLoad(click);
		}
		
		return click;
	}
	
	public static AudioClip getLion()
	{
		if(!lion)
		{
			lion = Resources.Load("Audio/lion") as AudioClip;
			DontDestroyOnLoad(lion);
		}
		
		return lion;
	}
	
	public static AudioClip getLion1()
	{
		if(!lion1)
		{
			lion1 = Resources.Load("Audio/lion1") as AudioClip;
			DontDestroyOnLoad(lion1);
		}
		
		return lion1;
	}
	
	public static AudioClip getClientCrash()
	{
		if(!clientCrash)
		{
			// The client crash uses crash2, while getCrash uses crash1.
			clientCrash = Resources.Load("Audio/crash2") as AudioClip;
			DontDestroyOnLoad(clientCrash);
		}
		
		return clientCrash;
	}
	

	public static AudioClip getCarDoorClose()
	{
		if(!carDoorClose)
		{
			carDoorClose = Resources.Load("Audio/carDoorClose") as AudioClip;
			DontDestroyOnLoad(carDoorClose);
		}
		
		return carDoorClose;
	}
	
	public static AudioClip getCarHorn()
	{
		if(!carHorn)
		{
			// The horn is loaded from the file named horn.
			carHorn = Resources.Load("Audio/horn") as AudioClip;
			DontDestroyOnLoad(carHorn);
		}
		
		return carHorn;
	}
	
	public static AudioClip getCarSiren()
	{
		if(!carSiren)
		{
			// The siren clip is the file named police.
			carSiren = Resources.Load("Audio/police") as AudioClip;
			DontDestroyOnLoad(carSiren);
		}
		
		return carSiren;
	}
}
