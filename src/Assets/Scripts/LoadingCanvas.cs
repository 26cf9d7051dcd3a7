/*
 * Loads "PlayArea" in the background with activation held. Every 0.1 seconds it adds 1 percent to
 * the fill and label, and at 100, after about ten seconds, it lets the scene activate.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingCanvas: MonoBehaviour {

	public Image LevelSCR;
	private AsyncOperation asyncLoad;
	private float counter;
	public Text countertxt;

	// Use this for initialization
	void Start(){
		asyncLoad = Application.LoadLevelAsync("PlayArea");
		asyncLoad.allowSceneActivation = false;
		StartCoroutine("StartCounter");
	}

	IEnumerator StartCounter(){
		while(true){
			yield return new WaitForSeconds(0.1f);
			counter++;
			// Divides by 100 because fillAmount runs from 0 to 1; a counter of 37 gives 0.37.
			LevelSCR.fillAmount = counter / 100;
			countertxt.text = "" + counter + "%";
			if(counter >= 100){
				StopCoroutine("StartCounter");
				asyncLoad.allowSceneActivation = true;
			}
		}
	}
}
