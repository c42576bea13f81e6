/*
 * Opens a store page on click, then quits the application.
 */
using UnityEngine;

public class GoNewsStandWeb_main : MonoBehaviour {

	void OnMouseDown(){
	
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.TaldaRex.Phonics");

		Application.Quit();
	}
}
