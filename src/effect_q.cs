using UnityEngine;

public class effect_q : MonoBehaviour {
	
	public GameObject Ani;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
 		// Runs on tap (needs a Collider); Ani must carry AniCtrl_q.
 		Ani.GetComponent<AniCtrl_q>().BalloonCtrl();
	}
}
