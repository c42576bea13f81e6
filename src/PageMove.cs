using UnityEngine;

public class PageMove : MonoBehaviour {

	public GameObject ui_pagemove;
	public bool isView;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
	/// <summary>
	/// Each tap flips the panel; isView must start matching the panel's actual active state.
	/// </summary>
	void OnMouseDown()
	{
		if(isView == false)
		{
			ui_pagemove.SetActive(true);
			isView = true;
		}
		else
		{
			ui_pagemove.SetActive(false);
			isView = false;
		}
		
	}	
}
