using UnityEngine;

public class goPro_No : MonoBehaviour {

	public GameObject goPro_popup;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
	void OnMouseDown()
	{
		// A stopped clip rests at time zero, so a backward run starts from its end.
		if(!goPro_popup.animation.isPlaying)
			goPro_popup.animation[goPro_popup.animation.clip.name].time = goPro_popup.animation[goPro_popup.animation.clip.name].length;
		// Plays the popup's default clip, which must be assigned on its Animation.
		goPro_popup.animation.Play();
		// Speed -1 runs that clip backward; it is set on the clip's own state.
		goPro_popup.animation[goPro_popup.animation.clip.name].speed = -1;
	}
}
