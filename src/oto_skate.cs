/*
 * Plays skater sound effects through one static AudioSource fetched in Start. Each method sets
 * pitch and volume before a one-shot, and muteLevel 2 silences every method. cntRandPlay counts
 * frames in Update and keeps landing and tumble sounds from repeating within about ten frames.
 */
using UnityEngine;

[System.Serializable]
public class oto_skate : MonoBehaviour {
	
	public  AudioClip randing;
	public  AudioClip tumble;
	public  AudioClip rail;
	public  AudioClip railto;
	public  AudioClip coin;
	public  AudioClip container;
	public  AudioClip water;
	public static AudioSource audioSource;
	
	public int cntRandPlay;
	
	public bool flgRailPlay = false;
	
	
	public virtual void Start() {
		
		audioSource = (AudioSource)(gameObject.GetComponent(typeof(AudioSource)));
		// audioSource is static, so the last instance to run Start supplies it for all callers.
		audioSource.Stop();
		cntRandPlay = 0;
		flgRailPlay = false;
	}
	
	public virtual void Update() {
		
		
		// Once set to 1, the counter advances each frame and clears at 10, which reopens
		// playRanding and playTumble.
		if( cntRandPlay > 0)
			cntRandPlay++;
		
		if( cntRandPlay >= 10 )
			cntRandPlay = 0;
	}
	
	
	public virtual void playRanding() {
		
		
		if( GameDataManager.muteLevel == 2 ) return ;
		
		if( cntRandPlay != 0 )
			return ;
		
		audioSource.pitch = 1;
		audioSource.volume = 1;
		audioSource.PlayOneShot(randing);
		cntRandPlay = 1;
	}
	
	
	public virtual void playTumble() {
		
		
		if( GameDataManager.muteLevel == 2 ) return ;
		
		if( cntRandPlay != 0 )
			return ;
		
		audioSource.pitch = 1;
		audioSource.volume = 0.2f;
		audioSource.PlayOneShot(tumble);
		cntRandPlay = 1;
	}
	
	
	public virtual void playRail() {
		
		
		if( GameDataManager.muteLevel == 2 ) return ;
		
		// The rail sound is skipped while audio is playing, unless a landing or tumble cooldown is
		// running.
		if( (audioSource.isPlaying) && (cntRandPlay == 0))
			return ;
		
		
		audioSource.pitch = 0.6f;
		audioSource.volume = 0.5f;
		audioSource.PlayOneShot(rail);
		// flgRailPlay is set here and cleared only by stopSound.
		flgRailPlay = true;
	}
	
	
	public virtual void playRailTo() {
		
		
		if( GameDataManager.muteLevel == 2 ) return ;
		
		
		audioSource.pitch = 1.5f;
		audioSource.volume = 0.2f;
		audioSource.PlayOneShot(railto);
		
	}
	
	
	public virtual void playCoin() {
		
		
		if( GameDataManager.muteLevel == 2 ) return ;
		
		
		audioSource.pitch = 1;
		audioSource.volume = 1;
		audioSource.PlayOneShot(coin);
		
	}
	
	
	public virtual void playContainer() {
		
		
		if( GameDataManager.muteLevel == 2 ) return ;
		
		
		audioSource.pitch = 0.5f;
		audioSource.volume = 1;
		audioSource.PlayOneShot(container);
		
	}
	
	
	public virtual void playWater() {
		
		
		if( GameDataManager.muteLevel == 2 ) return ;
		
		
		audioSource.pitch = 1;
		audioSource.volume = 0.8f;
		audioSource.PlayOneShot(water);
		
	}
	
	
	public virtual void stopSound() {
		
		
		// With muteLevel 2 the stop is skipped too, so both the flag and any playing audio are
		// left as they are.
		if( GameDataManager.muteLevel == 2 ) return ;
		
		
		flgRailPlay = false;
		audioSource.Stop();
		
	}
}
