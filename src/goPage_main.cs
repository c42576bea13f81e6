/*
 * On click, fires fireworks at (x, y), keeping the emitter's z, and passes pageNum to CoviCtrl,
 * whose goScene loads that scene.
 */
using UnityEngine;
using System.Collections;

public class goPage_main : MonoBehaviour {
	public int pageNum;
	public float x,y;
	public GameObject fire;
	public GameObject cam ;
	public GameObject covi;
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
		// Same cam lock as balloon_touch; it is held for 1.5 seconds, so repeated clicks during
		// the burst are ignored.
		if(cam.GetComponent<BtnChk_0>().BtnState == false)
		{
			cam.GetComponent<BtnChk_0>().BtnState = true;
			fire.transform.position = new Vector3(x,y,fire.transform.position.z);
			fire.particleEmitter.emit = true;
			fire.audio.Play();
			// goScene reads SceneNo only when it loads, 3.7 seconds after this call.
			covi.GetComponent<CoviCtrl>().SceneNo = pageNum;
			covi.GetComponent<CoviCtrl>().StartGoScene();
			yield return new WaitForSeconds(0.5f);
			fire.particleEmitter.emit = false;
			yield return new WaitForSeconds(1f);
			
			cam.GetComponent<BtnChk_0>().BtnState = false;
		}
	}
}
