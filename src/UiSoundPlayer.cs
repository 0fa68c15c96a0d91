using UnityEngine;
using System;

[System.Serializable]
public class UiSoundPlayer : MonoBehaviour {
	public AudioClip cheen;
	
	[NonSerialized]
	public static AudioSource audioSource;
	// Start is called before the first frame update
	public virtual void Start()
	{
		// The clip plays through the AudioSource on this same object, which Start also stops.
		audioSource = (AudioSource)gameObject.GetComponent(typeof(AudioSource));
		audioSource.Stop();
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
	}

	
	public virtual void playCheen()
	{
		// A mute level of 2 silences this sound. Other levels still play it.
		if(GameDataManager.muteLevel==2)return;
		audioSource.PlayOneShot(cheen);
	}

	public virtual void Main()
	{
	}
}
