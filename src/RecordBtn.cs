using UnityEngine;

public class RecordBtn : MonoBehaviour {
	
	public string Action;
	public GameObject rCtrl;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
	void OnMouseDown()
	{
			// Needs a RecordCtrl on rCtrl; Action is passed through unchanged.
			rCtrl.GetComponent<RecordCtrl>().RecordAction(Action);
	}			
}
