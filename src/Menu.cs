/*
 * Parameterless public methods, suited to wiring as UI button handlers, that load a scene by name,
 * quit the application, or open a store page through the system URL handler.
 */
using UnityEngine;
using UnityEngine.UI;


public class Menu : MonoBehaviour {

	public Canvas MainCanvas;
	
	public void sprinter(){
		// The scene name must match a scene included in the build, or loading fails.
		Application.LoadLevel ("sprinter");
	}

	public void master(){
		Application.LoadLevel ("master");
	}

	public void exitOn(){ 
		// Quit has no effect when running inside the Unity editor.
		Application.Quit ();
	}

	public void flight(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tordatra.turkishflightdc10&hl=tr");
	}

	public void meyve(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tordatra.meyvesebzetasima&hl=tr");
	}

	public void drag(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tordatra.dragsahinparketme&hl=tr");
	}

	public void labirent(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.tordatra.labirentsavascisitir&hl=tr");
	}


	public void transit(){
		Application.LoadLevel ("transit");
	}


	public void iveco(){
		Application.LoadLevel ("iveco");
	}

}
