using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingCanvas: MonoBehaviour {

	public Image LevelSCR;
	private AsyncOperation ASY;
	private float COUNTER;
	public Text countertxt;

	// Use this for initialization
	void Start(){
		ASY = Application.LoadLevelAsync("PlayArea");
		ASY.allowSceneActivation = false;
		StartCoroutine("StartCounter");
	}

	IEnumerator StartCounter(){
		while(true){
			yield return new WaitForSeconds(0.1f);
			COUNTER++;
			LevelSCR.fillAmount = COUNTER / 100;
			countertxt.text = "" + COUNTER + "%";
			if(COUNTER >= 100){
				StopCoroutine("StartCounter");
				ASY.allowSceneActivation = true;
			}
		}
	}
}
