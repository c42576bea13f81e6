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
		
		info.animation.Play();
		
		// Negative speed plays the clip backwards.
		info.animation[info.animation.clip.name].speed =-1;
		
	}
}
