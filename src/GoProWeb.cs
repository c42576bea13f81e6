/*
 * Opens a store page when clicked, then quits the application.
 */
using UnityEngine;

public class GoProWeb : MonoBehaviour {

	void OnMouseDown(){
	
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.TaldaRex.PhonicsPro");

		Application.Quit();
		
	}
	
}
