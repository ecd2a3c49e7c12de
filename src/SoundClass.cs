/*
 * Plays every game sound through one scene object. Start adds a separate AudioSource per clip to
 * this GameObject, sets its volume and looping, gives it the clip from SoundAssets and stores
 * itself in INSTANCE. The static methods forward to INSTANCE, so other scripts can trigger sounds
 * without a reference; each one returns without effect while INSTANCE is null or destroyed, which
 * holds until some SoundClass has run Start. Separate sources let crash, click and siren sounds
 * overlap instead of cutting each other off.
 */
using UnityEngine;

public class SoundClass : MonoBehaviour {
	/// <summary>
	/// The last SoundClass to run Start wins; a later one replaces this reference.
	/// </summary>
	public static SoundClass INSTANCE;

	public AudioSource engineStart;
	public AudioSource engineIdle;
	public AudioSource crash;
	public AudioSource connect;
	public AudioSource gear;
	public AudioSource star;
	public AudioSource newRec;
	public AudioSource click;
	public AudioSource lion;
	public AudioSource lion1;
	public AudioSource clientCrash;
	public AudioSource carDoorClose;
	public AudioSource carHorn;
	public AudioSource carSiren;

	public void Start(){
		INSTANCE = this;

		engineStart = gameObject.AddComponent<AudioSource>();
		engineStart.playOnAwake = false;
		// The start clip source is muted at volume 0; StartEngine only plays the idle loop, while
		// StopEngine stops both.
		engineStart.volume = 0;
		engineIdle = gameObject.AddComponent<AudioSource>();
		engineIdle.playOnAwake = false;
		// Looping keeps the idle sound running until StopEngine or PauseEngine.
		engineIdle.loop = true;
		engineIdle.volume = 0.5f;
		engineStart.clip = SoundAssets.getEngineStart();
		engineIdle.clip = SoundAssets.getEngineIdle();

		crash = gameObject.AddComponent<AudioSource>();
		crash.playOnAwake = false;
		crash.volume = 0.5f;
		crash.clip = SoundAssets.getCrash();
		
		connect = gameObject.AddComponent<AudioSource>();
		connect.playOnAwake = false;
		connect.volume = 1f;
		connect.clip = SoundAssets.getConnect();
		
		gear = gameObject.AddComponent<AudioSource>();
		gear.playOnAwake = false;
		gear.volume = 1f;
		gear.clip = SoundAssets.getGear();

		star = gameObject.AddComponent<AudioSource>();
		star.playOnAwake = false;
		star.volume = 1f;
		star.clip = SoundAssets.getStar();

		newRec = gameObject.AddComponent<AudioSource>();
		newRec.playOnAwake = false;
		newRec.volume = 1f;
		newRec.clip = SoundAssets.getNewRec();

		click = gameObject.AddComponent<AudioSource>();
		click.playOnAwake = false;
		click.volume = 1f;
		click.clip = SoundAssets.getClick();

		lion = gameObject.AddComponent<AudioSource>();
		lion.playOnAwake = false;
		lion.volume = 1f;
		lion.clip = SoundAssets.getLion();

		lion1 = gameObject.AddComponent<AudioSource>();
		lion1.playOnAwake = false;
		lion1.volume = 1f;
		lion1.clip = SoundAssets.getLion1();

		clientCrash = gameObject.AddComponent<AudioSource>();
		clientCrash.playOnAwake = false;
		clientCrash.volume = 1f;
		clientCrash.clip = SoundAssets.getClientCrash();

		carDoorClose = gameObject.AddComponent<AudioSource>();
		carDoorClose.playOnAwake = false;
		carDoorClose.volume = 1f;
		carDoorClose.clip = SoundAssets.getCarDoorClose();
		
		carHorn = gameObject.AddComponent<AudioSource>();
		carHorn.playOnAwake = false;
		carHorn.volume = 1f;
		carHorn.clip = SoundAssets.getCarHorn();
		
		carSiren = gameObject.AddComponent<AudioSource>();
		carSiren.playOnAwake = false;
		// The siren loops like the idle engine and plays until StopCarSiren or PauseCarSiren.
		carSiren.loop = true;
		carSiren.volume = 0.5f;
		carSiren.clip = SoundAssets.getCarSiren();
	}

	public static void SetEnginePitch(float pitch)
	{
		if(!INSTANCE)
			return;

		// Clamps to 0..1 and maps onto a pitch of 1 to 1.075, for example 0.4 gives 1 + 0.075 *
		// 0.4 = 1.03; every value above 1 gives 1.075.
		if(pitch < 0)
			pitch = 0;
		if(pitch > 1)
			pitch = 1;

		if(INSTANCE.engineIdle){
			INSTANCE.engineIdle.pitch = 1 + 0.075F * pitch;
		}
	}

	/// <summary>
	/// StartEngine and ResumeEngine do the same thing: both call Play on the idle source only.
	/// </summary>
	public static void StartEngine()
	{
		if(!INSTANCE)
			return;
		
		INSTANCE.engineIdle.Play();
	}
	
	public static void StopEngine()
	{
		if(!INSTANCE)
			return;
		
		INSTANCE.engineStart.Stop();
		INSTANCE.engineIdle.Stop();
	}
	
	public static void PauseEngine()
	{
		if(!INSTANCE)
			return;
		
		INSTANCE.engineIdle.Pause();
	}
	
	public static void ResumeEngine()
	{
		if(!INSTANCE)
			return;
		
		INSTANCE.engineIdle.Play();
	}
	
	public static void PlayCrash()
	{
		if(!INSTANCE)
			return;
		
		INSTANCE.crash.Play();
	}

	public static void PlayConnect()
	{
		if(!INSTANCE)
			return;
		
		INSTANCE.connect.Play();
	}

	public static void PlayGear()
	{
		if(!INSTANCE)
			return;
		INSTANCE.gear.Play();
	}

	public static void PlayStar(float pitch)
	{
		if(!INSTANCE)
			return;
		// Pitch is not clamped here: 0 gives 1, 2 gives 1.2, and a negative argument drops it
		// below 1.
		INSTANCE.star.pitch = 1 + 0.1f * pitch;
		INSTANCE.star.Play();
	}

	public static void PlayNewRec()
	{
		if(!INSTANCE)
			return;
		INSTANCE.newRec.Play();
	}

	public static void PlayClick()
	{
		if(!INSTANCE)
			return;
		INSTANCE.click.Play();
	}

	public static void PlayLion()
	{
		if(!INSTANCE)
			return;
		INSTANCE.lion.Play();
	}

	public static void PlayLion1()
	{
		if(!INSTANCE)
			return;
		INSTANCE.lion1.Play();
	}

	public static void PlayClientCrash()
	{
		if(!INSTANCE)
			return;
		INSTANCE.clientCrash.Play();
	}

	public static void PlayCarDoorClose()
	{
		if(!INSTANCE)
			return;
		INSTANCE.carDoorClose.Play();
	}
	
	public static void PlayCarHorn()
	{
		if(!INSTANCE)
			return;
		INSTANCE.carHorn.Play();
	}
	
	public static void StartCarSiren()
	{
		if(!INSTANCE)
			return;
		INSTANCE.carSiren.Play();
	}
	
	public static void StopCarSiren()
	{
		if(!INSTANCE)
			return;
		INSTANCE.carSiren.Stop();
	}
	
	public static void PauseCarSiren()
	{
		if(!INSTANCE)
			return;
		INSTANCE.carSiren.Pause();
	}
}
