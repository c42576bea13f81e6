using UnityEngine;

/// <summary>
/// Shared busy flag, read and set by the menu buttons so only one tap is handled at a time.
/// </summary>
public class BtnChk_0 : MonoBehaviour {

	public bool BtnState;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
