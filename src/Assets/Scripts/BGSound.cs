/*
 * Keeps one persistent sound player across scene loads and offers play and stop calls for six
 * audio sources. The first instance to wake becomes the shared one and is kept on load, and any
 * later copy destroys its own object.
 */
using UnityEngine;

public class BGSound : MonoBehaviour {

	public AudioSource bg;
	public AudioSource playArea;
	public AudioSource CarEngine;
	public AudioSource BT;
	public AudioSource CP;
	public AudioSource StarSound;
	private static BGSound instance = null;

	void Awake()
	{
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad(this.gameObject);
	}
	public void bgPlay(){
		if (!bg.isPlaying) bg.Play ();
	}
	public void bgStop(){
		bg.Stop ();
	}
	public void playAreaPlay(){
		if (!playArea.isPlaying) playArea.Play ();
	}
	public void playAreaStop(){
		playArea.Stop ();
	}
	public void CarEnginePlay(){
		if (!CarEngine.isPlaying) CarEngine.Play ();
	}
	public void CarEngineStop(){
		CarEngine.Stop ();
	}
	public void BTEffect(){
		BT.Play ();
	}
	public void CPPlay(){
		CP.Play ();
	}
	public void StarSoundPlay(){
		StarSound.Play ();
	}
}
