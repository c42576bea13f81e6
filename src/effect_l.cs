using UnityEngine;

public class effect_l : MonoBehaviour {
	
	public GameObject Ani;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
 		// Runs on tap (needs a Collider); Ani must carry AniCtrl_l.
 		Ani.GetComponent<AniCtrl_l>().BalloonCtrl();
	}
}
