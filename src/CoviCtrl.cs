/*
 * Drives a character's idle animation and its exit before a scene change. Start launches two
 * endless coroutines. StartGoScene stops the idle loop and, 3.7 seconds later, loads the scene
 * whose index SceneNo holds.
 */
using UnityEngine;
using System.Collections;

public class CoviCtrl : MonoBehaviour {
	public GameObject eye;
	public int SceneNo;
	// Use this for initialization
	void Start () {
		StartCoroutine("normal");
		StartCoroutine("eyeAction");

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// One pass lasts 13.54 seconds (0.2+1+2.67+2+1+4.67+2), and Hi and Picket are each held at 1
	/// for one second.
	/// </summary>
	IEnumerator normal(){
		while(true){
			yield return new WaitForSeconds(0.2f);
			gameObject.GetComponent<Animator>().SetInteger("Hi",1);
			yield return new WaitForSeconds(1f);
			gameObject.GetComponent<Animator>().SetInteger("Hi",0);
			yield return new WaitForSeconds(2.67f);
			yield return new WaitForSeconds(2f);
			gameObject.GetComponent<Animator>().SetInteger("Picket",1);
			yield return new WaitForSeconds(1f);
			gameObject.GetComponent<Animator>().SetInteger("Picket",0);
			yield return new WaitForSeconds(4.67f);
			yield return new WaitForSeconds(2f);
		}
	}
	/// <summary>
	/// Turns the eye on for 0.05s, then off, repeating every 2.1s; StartGoScene leaves this
	/// running.
	/// </summary>
	IEnumerator eyeAction(){
		while(true){
			yield return new WaitForSeconds(2f);
			eye.SetActive(true);
			yield return new WaitForSeconds(0.05f);
			eye.SetActive(false);
			yield return new WaitForSeconds(0.05f);
		}
	}
	public void StartGoScene(){
		// Stopping by name works because normal was started by name; if it kept running, it would
		// overwrite the -1 values set in goScene.
		StopCoroutine("normal");
		StartCoroutine("goScene");
	}
	IEnumerator goScene(){
		gameObject.GetComponent<Animator>().SetInteger("Hi",-1);
		gameObject.GetComponent<Animator>().SetInteger("Picket",-1);
		yield return new WaitForSeconds(0.2f);
		gameObject.GetComponent<Animator>().SetInteger("Carpet",1);
		yield return new WaitForSeconds(0.5f);
		gameObject.GetComponent<Animator>().speed = 1.3f;
		yield return new WaitForSeconds(3f);
		Application.LoadLevel(SceneNo);
	}
}
