/*
 * Frees unused assets, forces a collection and removes the banner, then starts loading the next
 * scene and sets the ads flag to match.
 */
using System;
using UnityEngine;
using System.Collections;
using Prime31;

public class LoadGameplay : MonoBehaviour {

	private AsyncOperation async;
	
	// Use this for initialization
	void Start () {
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		AdMobAndroid.destroyBanner();
		// Only a value of 1 loads Gameplay with ads off; any other value loads MainMenu with ads
		// on.
		if(Level.loadGame == 1){	
			Level.showads = 0;
			async = Application.LoadLevelAsync("Gameplay");
		}
		else{
			Level.showads = 1;
			async = Application.LoadLevelAsync("MainMenu");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private IEnumerator LoadALevel(string levelName){
		
		async = Application.LoadLevelAsync(levelName);
		
		yield return async;
	}
}
