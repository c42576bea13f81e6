/*
 * Clicking the balloon plays its animation, bursts fireworks at fireworks_vector3 for half a
 * second, then loads scene Scene_no.
 */
using UnityEngine;
using System.Collections;

public class balloon_touch : MonoBehaviour {
	public GameObject fire;
	public Vector3 fireworks_vector3;
	public int Scene_no;
	public GameObject cam;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		StartCoroutine("goAction");
	}
	IEnumerator goAction()
	{
		// BtnChk_0 on cam acts as a shared lock: while one sequence runs, later clicks start
		// goAction but it does nothing.
		if(cam.GetComponent<BtnChk_0>().BtnState == false)
		{
			cam.GetComponent<BtnChk_0>().BtnState = true;
			animation.Play();
			fire.transform.position = fireworks_vector3;
			fire.particleEmitter.emit = true;
			fire.audio.Play();
			yield return new WaitForSeconds(0.5f);
			fire.particleEmitter.emit = false;
			yield return new WaitForSeconds(1f);
			// Runs 1.5 seconds after the click.
			Application.LoadLevel(Scene_no);
			
			cam.GetComponent<BtnChk_0>().BtnState = false;
		}
	}
}
