using UnityEngine;

public class effect_w : MonoBehaviour {
	
	public GameObject Ani;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
 		// Runs on tap (needs a Collider); Ani must carry AniCtrl_w.
 		Ani.GetComponent<AniCtrl_w>().BalloonCtrl();
	}
}
