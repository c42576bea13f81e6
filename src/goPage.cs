using UnityEngine;

public class goPage : MonoBehaviour {

	public int pageNum;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
	void OnMouseDown()
	{
		// pageNum is a scene build index, so it must exist in build settings.
		Application.LoadLevel(pageNum);
	}
}
