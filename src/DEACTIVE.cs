using UnityEngine;

public class DEACTIVE : MonoBehaviour {
	
	public GameObject info;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Plays the popup animation in reverse to close it.
	/// </summary>
	void OnMouseDown()
	{
		
		// A stopped clip rests at time zero, so a backward run starts from its end.
		if(!info.animation.isPlaying)
			info.animation[info.animation.clip.name].time = info.animation[info.animation.clip.name].length;
		info.animation.Play();
		
		// Negative speed plays the clip backwards.
		info.animation[info.animation.clip.name].speed =-1;
		
	}
}
