using UnityEngine;

public class GetPro_pupup_Ani_Stop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Freezes the current animation clip in place.
	/// </summary>
	void Stop()
	{
		animation[animation.clip.name].speed = 0;		
	}
}
