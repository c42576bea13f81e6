using UnityEngine;

public class effect_s : MonoBehaviour {
	
	public GameObject Ani;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
 		// Runs on tap (needs a Collider); Ani must carry AniCtrl_s.
 		Ani.GetComponent<AniCtrl_s>().BalloonCtrl();
	}
}
