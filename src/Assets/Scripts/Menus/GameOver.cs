/*
 * Shows the level results and saves per-place records. StartMethod reads the parking place index,
 * takes the target time from the playarea component on "MainCamera", hides the results canvas and
 * clears five finished flags; it must run before gameover. gameover stores best time, high score
 * and stars in PlayerPrefs keys ending in the place index, changes CarCamera, then starts
 * LevelComplete. After 1.5 s that shows an interstitial video and starts five counting coroutines.
 * Each sets its own flag when done, and Update freezes the game once all five are set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class GameOver : MonoBehaviour {

	private CarCamera jsScript;
	public Text YourTime;
	public Text BestTime;
	public Text TargetTime;
	public Text HighScore;
	public Canvas levelcompleted;
	private int scoresecond;
	public RawImage stars;
	public Texture[] starsT;
	private int starscore;
	private int tTime;
	private int scoreH;
	public int pp;
	private bool[] finished = new bool[5];


	public void StartMethod(){
		pp = PlayerPrefs.GetInt ("ParkingPlace");
		GameObject camera = GameObject.Find("MainCamera");
		playarea pArea = camera.GetComponent<playarea>();
		tTime = pArea.targetTime;
		// The star limit is the target time plus 50 seconds, for example 100 gives 150.
		starscore = pArea.targetTime + 50;
		levelcompleted.enabled = false;
		finished [0] = false;
		finished [1] = false;
		finished [2] = false;
		finished [3] = false;
		finished [4] = false;
	}
	void Update(){
		// Pausing waits for every animation because WaitForSeconds runs on scaled time and would
		// stall at timeScale 0.
		if (finished [0] == true && finished [1] == true && finished [2] == true && finished [3] == true && finished [4] == true) {
			GetComponent <CarCamera> ().enabled = false;
			Time.timeScale = 0;
		}
	}

	public void gameover()
	{






		GameObject camera = GameObject.Find("MainCamera");
		playarea pArea = camera.GetComponent<playarea>();
		pArea.levelUpValueSet();
		scoresecond = pArea.TimeS;
		int minutes = scoresecond/60;
		int seconds = scoresecond%60;
		YourTime.text=minutes.ToString("00") + ":"+seconds.ToString("00");
		string str = "" + pp;
		int showBestScore = PlayerPrefs.GetInt("BestTime"+str);
		// A missing key reads as 0, so the first finish stores its time and later finishes keep
		// the lower time.
		if(showBestScore == 0)
		{
			PlayerPrefs.SetInt("BestTime"+str,scoresecond);
		}
		int showBestScore1 = PlayerPrefs.GetInt("BestTime" + str);
		if(scoresecond<showBestScore1)
		{
			PlayerPrefs.SetInt("BestTime"+str,scoresecond);
		}



		if(pArea.ScoreL>2)
		{
			// Integer division runs before the float multiply: starscore 150 and ScoreL 4 give
			// 600/2=300, then 300*3.21=963.
			scoreH=(int)((starscore*pArea.ScoreL/2)*3.21f);
			if(scoreH>PlayerPrefs.GetInt("HighScore"+str))
			{
				PlayerPrefs.SetInt("HighScore"+str,scoreH);
			}
		}
		else
		{
			// For example starscore 150 gives 75*3.21=240.75, truncated to 240.
			scoreH=(int)((starscore/2)*3.21f);
			if(scoreH>PlayerPrefs.GetInt("HighScore"+str))
			{
				PlayerPrefs.SetInt("HighScore"+str,scoreH);
			}
		}

		// With starscore 150 the limits are 75 and 37: three stars up to 75 s, two up to 112 s,
		// otherwise one. "StarScore" keeps the best count for the place; "Stars" holds this run's
		// count for StarImages.
		int starscore1 = starscore / 2;
		int starscore2 = starscore1 / 2;
		if (scoresecond <= starscore1) {

			if (PlayerPrefs.GetInt ("StarScore" + str) < 3) {
				PlayerPrefs.SetInt ("StarScore" + str, 3);
			}
			PlayerPrefs.SetInt ("Stars", 3);
		} else if (scoresecond <= (starscore1 + starscore2)) {
			if (PlayerPrefs.GetInt ("StarScore" + str) < 2) {
				PlayerPrefs.SetInt ("StarScore" + str, 2);
			}
			PlayerPrefs.SetInt ("Stars", 2);
		} else {
			if (PlayerPrefs.GetInt ("StarScore" + str) < 1) {
				PlayerPrefs.SetInt ("StarScore" + str, 1);
			}
			PlayerPrefs.SetInt ("Stars", 1);
		}



		GetComponent <CarCamera> ().height = 8.0f;
		GetComponent <CarCamera> ().speed = 0.02f;
		// Started by name, so the StopCoroutine calls by name can find it.
		StartCoroutine ("LevelComplete");

	}

	IEnumerator LevelComplete()
	{
		yield return new WaitForSeconds (1.5f);



		// Needs an object named "Add" that carries GoogleMobileAdsDemoScript.
		GameObject go1 = GameObject.Find("Add");
		GoogleMobileAdsDemoScript add = go1.GetComponent<GoogleMobileAdsDemoScript>();
		add.showIV();
		StartCoroutine ("YourTimer");
		StartCoroutine ("StarImages");
		StartCoroutine ("BestTimer");
		StartCoroutine ("TargetTimer");
		StartCoroutine ("ScoreTimer");
		levelcompleted.enabled = true;
		StopCoroutine("LevelComplete");
	}
	IEnumerator StarImages(){
		int starCount = PlayerPrefs.GetInt ("Stars");
		for (int i = 0; i < starCount; i++) {
			// Each step swaps in the next texture, so starsT needs at least as many entries as
			// Stars, up to 3.
			stars.texture = starsT [i];
			int soundImageInt = PlayerPrefs.GetInt("soundImage1");
			// The star sound plays unless "soundImage1" is 1.
			if (soundImageInt != 1) {
				GameObject forsound = GameObject.Find("forSound");
				BGSound Bgsound = forsound.GetComponent<BGSound>();
				Bgsound.StarSoundPlay();
			}
			yield return new WaitForSeconds(0.7f);
		}
		yield return new WaitForSeconds(2.0f);
		finished [0] = true;
		StopCoroutine ("StarImages");
	}
	IEnumerator TargetTimer(){
		int minutes = tTime/60;
		int seconds = tTime%60;
		// Counts minutes first, then seconds: tTime 125 shows "00:", "01:", then "02:00" to
		// "02:05".
		for (int i = 0; i < minutes; i++) {
			yield return new WaitForSeconds (.1f);
			TargetTime.text = i.ToString ("00") + ":";
		}
		for (int i = 0; i <= seconds; i++) {
			yield return new WaitForSeconds (.01f);
			TargetTime.text = minutes.ToString ("00") + ":" + i.ToString ("00");
		}
		finished [1] = true;
		StopCoroutine ("TargetTimer");
	}
	IEnumerator YourTimer(){
		int minutes = scoresecond / 60;
		int seconds = scoresecond % 60;
		for (int i = 0; i < minutes; i++) {
			yield return new WaitForSeconds (.1f);
			YourTime.text = i.ToString ("00") + ":";
		}
		for (int i = 0; i <= seconds; i++) {
			yield return new WaitForSeconds (.01f);
			YourTime.text = minutes.ToString ("00") + ":" + i.ToString ("00");
		}
		finished [2] = true;
		StopCoroutine ("YourTimer");
	}
	IEnumerator BestTimer(){
		string s = "" + pp;
		int bestTime = PlayerPrefs.GetInt ("BestTime" + s);
		int minutes = bestTime/60;
		int seconds = bestTime%60;
		for (int i = 0; i < minutes; i++) {
			yield return new WaitForSeconds (.1f);
			BestTime.text = i.ToString ("00") + ":";
		}
		for (int i = 0; i <= seconds; i++) {
			yield return new WaitForSeconds (.01f);
			BestTime.text = minutes.ToString ("00") + ":" + i.ToString ("00");
		}
		finished [3] = true;
		StopCoroutine ("BestTimer");
	}
	IEnumerator ScoreTimer(){
		// Counts up in steps of 213, then sets the exact value: 963 shows 0, 213 … 852, then 963.
		for (int i = 0; i <= scoreH; i+=213) {
			yield return new WaitForSeconds (.01f);
			HighScore.text = i.ToString ();
		}
		HighScore.text = scoreH.ToString ();
		finished [4] = true;
		StopCoroutine ("ScoreTimer");
	}
}
