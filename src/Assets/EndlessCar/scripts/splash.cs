/*
 * Runs the title screen. On start it hides the settings panel, restores the saved music and
 * effects states from PlayerPrefs, shows a banner ad after a short delay and sets time to normal
 * speed, then handles button clicks. Music and effects each have a toggle method that flips a
 * saved flag and its icons, and a restore method that reapplies the saved state without flipping
 * it. Audio goes through the BGSound component on the scene object named forSound, and ads and
 * links go through the component on the object named Add, so both objects must exist in the scene.
 */
using UnityEngine;
using System.Collections;

using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class splash : MonoBehaviour {


/// <summary>
/// Settings panel, hidden at start and by ok, shown by setting.
/// </summary>
public Canvas setting_canvas;
/// <summary>
/// Each channel has on, off and mid icons: on and mid are shown together, and off is shown alone.
/// </summary>
public RawImage music_mid;
public RawImage sound_mid;
public RawImage music_on;
public RawImage music_off;
public RawImage sound_on;
public RawImage sound_off;
public Animation SplashAnim;
// Use this for initialization
void Start () {
		setting_canvas.enabled=false;

		music_mid.enabled = true;
		sound_mid.enabled = true;
		music_on.enabled = true;
		music_off.enabled = false;
		sound_on.enabled = true;
		sound_off.enabled = false;

		// GetInt returns 0 for a missing key, so 0 means first launch. Then musicOnOff stops music
		// and sets allSound to 1, sound1 and soundImage are reset to 0, and VolumeONOFF below
		// restarts music and shows the on icons.
		int snd = PlayerPrefs.GetInt ("FCheck");
		if (snd==0) 
		{
			musicOnOff();
			PlayerPrefs.SetInt("FCheck",50);
			PlayerPrefs.SetInt("sound1",0);
			PlayerPrefs.SetInt ("soundImage",0);
		}
		int snd1 = PlayerPrefs.GetInt ("allSound");
		if (snd1==1) 
		{
			VolumeONOFF();
		}

		// Same first-launch sequence for the effects channel, using its own keys.
		int snd2 = PlayerPrefs.GetInt ("FCheck1");
		if (snd2==0) 
		{
			musicOnOff1();
			PlayerPrefs.SetInt("FCheck1",50);
			PlayerPrefs.SetInt("sound2",0);
			PlayerPrefs.SetInt ("soundImage1",0);
		}
		int snd3 = PlayerPrefs.GetInt ("allSound1");
		if (snd3==1) 
		{
			VolumeONOFF1();
		}

		StartCoroutine("DisplayAdds");
	   // WaitForSeconds uses scaled time, so DisplayAdds would not resume if the scale stayed at
	   // 0.
	   Time.timeScale = 1;
		

}

IEnumerator DisplayAdds()
	{
		// Waits briefly before looking up the ad object and asking it to show the banner.
		yield return new WaitForSeconds(0.1f);
		GameObject add1 = GameObject.Find ("Add");
		GoogleMobileAdsDemoScript add = add1.GetComponent<GoogleMobileAdsDemoScript> ();
		add.showB ();
	}




/// <summary>
/// Toggles music using sound1, where 0 means on. At 0 it stops music, shows the off icon and saves
/// 1; otherwise it restarts background music and saves 0. soundImage mirrors sound1, and allSound
/// is set to 1 so the next Start reapplies the state through VolumeONOFF.
/// </summary>
public void musicOnOff()
	{
		clickSound ();
	
		int snd = PlayerPrefs.GetInt ("sound1");
		if (snd==0) 
		{
		GameObject Sound = GameObject.Find("forSound");
		BGSound sound = Sound.GetComponent<BGSound>();
		sound.bgStop();
		sound.playAreaStop();
		music_on.enabled = false;
		music_off.enabled = true;
		music_mid.enabled = false;
		
			PlayerPrefs.SetInt ("sound1", 1);
			PlayerPrefs.SetInt ("allSound", 1);			
			PlayerPrefs.SetInt ("soundImage",1);
		
		
		}
		else 
		{
			GameObject Sound = GameObject.Find("forSound");
			BGSound sound = Sound.GetComponent<BGSound>();
			sound.bgPlay();
			sound.playAreaStop();
			music_on.enabled = true;
			music_off.enabled = false;
			music_mid.enabled = true;
			
				PlayerPrefs.SetInt ("sound1", 0);
				PlayerPrefs.SetInt ("allSound", 1);
				PlayerPrefs.SetInt ("soundImage",0);
			
		}
	}
	/// <summary>
	/// Reapplies the saved music state from soundImage (1 means muted) without changing it. Both
	/// branches also stop the engine and play-area sounds.
	/// </summary>
	public void VolumeONOFF()
		{
		int soundVolumeImage = PlayerPrefs.GetInt ("soundImage");
			if (soundVolumeImage==1) 
			{
			music_on.enabled = false;
			music_off.enabled = true;
			music_mid.enabled = false;
			GameObject Sound = GameObject.Find("forSound");
			BGSound sound = Sound.GetComponent<BGSound>();
			sound.bgStop();
			sound.playAreaStop();
			sound.CarEngineStop();
			}
			else 
			{
			music_on.enabled = true;
			music_off.enabled = false;
			music_mid.enabled = true;
			GameObject Sound = GameObject.Find("forSound");
			BGSound sound = Sound.GetComponent<BGSound>();
			sound.bgPlay();
			sound.playAreaStop();
			sound.CarEngineStop();

			}


	}
	/// <summary>
	/// Toggles effects on sound2, like musicOnOff, but it only swaps icons, stops the engine sound
	/// and saves keys. clickSound reads sound2.
	/// </summary>
	public void musicOnOff1()
	{
		clickSound ();

		int snd = PlayerPrefs.GetInt ("sound2");
		if (snd==0) 
		{
			GameObject Sound = GameObject.Find("forSound");
			BGSound sound = Sound.GetComponent<BGSound>();
			sound.CarEngineStop();
			sound_on.enabled = false;
			sound_off.enabled = true;
			sound_mid.enabled = false;
			
			PlayerPrefs.SetInt ("sound2", 1);
			PlayerPrefs.SetInt ("allSound1", 1);			
			PlayerPrefs.SetInt ("soundImage1",1);
			
			
		}
		else 
		{
			GameObject Sound = GameObject.Find("forSound");
			BGSound sound = Sound.GetComponent<BGSound>();
			sound.CarEngineStop();
			sound_on.enabled = true;
			sound_off.enabled = false;
			sound_mid.enabled = true;
			
			PlayerPrefs.SetInt ("sound2", 0);
			PlayerPrefs.SetInt ("allSound1", 1);
			PlayerPrefs.SetInt ("soundImage1",0);
			
		}
	}
	/// <summary>
	/// Reapplies the saved effects icons; any value other than 1 counts as on.
	/// </summary>
	public void VolumeONOFF1()
	{
		int soundVolumeImage = PlayerPrefs.GetInt ("soundImage1");
		if (soundVolumeImage!=1) 
		{
			sound_on.enabled = true;
			sound_off.enabled = false;
			sound_mid.enabled = true;
			GameObject Sound = GameObject.Find("forSound");
			BGSound sound = Sound.GetComponent<BGSound>();
			sound.CarEngineStop();
		}
		else 
		{
			sound_on.enabled = false;
			sound_off.enabled = true;
			sound_mid.enabled = false;
			GameObject Sound = GameObject.Find("forSound");
			BGSound sound = Sound.GetComponent<BGSound>();
			sound.CarEngineStop();
			
		}
		
		
	}
	/// <summary>
	/// Plays the button effect unless sound2 is 1 (effects off). Toggles call it before flipping,
	/// so turning effects off still clicks and turning them on does not.
	/// </summary>
	void clickSound()
	{
		int snd = PlayerPrefs.GetInt ("sound2");
		if (snd!=1) 
		{
			GameObject Sound = GameObject.Find("forSound");
			BGSound sound = Sound.GetComponent<BGSound>();
			sound.BTEffect();
		
		}
	}
	void  Update ()
    {


     

    }
	public void play()
	{
		clickSound ();
		// Stores level 1, then switches to the scene named Loading.
		PlayerPrefs.SetInt ("SelectLevel", 1);
		Application.LoadLevel ("Loading");

	}

	public void ok()
	{
		// Restarts the splash animation that setting stopped.
		SplashAnim.Play ();
		clickSound ();
		setting_canvas.enabled=false;
	}
	public void setting()
	{
		SplashAnim.Stop ();

		clickSound ();
		setting_canvas.enabled=true;

	}
	public void exit()
	{
		clickSound ();
		Application.Quit ();
	}
	public void MoreGame()
	{
		clickSound ();
		GameObject add1 = GameObject.Find ("Add");
		GoogleMobileAdsDemoScript add = add1.GetComponent<GoogleMobileAdsDemoScript> ();

		add.MoreGamesLink ();
	}
	public void RateUS()
	{
		clickSound ();
		GameObject add1 = GameObject.Find ("Add");
		GoogleMobileAdsDemoScript add = add1.GetComponent<GoogleMobileAdsDemoScript> ();
		
		add.RateUsLink ();
	}
	public void PrivacyPolicyClick()
	{
		Application.OpenURL ("http://studio.example/privacy_policy.php");
	}
	

}
