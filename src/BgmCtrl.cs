using UnityEngine;

/// <summary>
/// Toggles background music on tap; img[0] is shown while music plays, img[1] while it is stopped.
/// </summary>
public class BgmCtrl : MonoBehaviour {
	public Texture[] img;
	public bool isBgm;
	public GameObject bgm;
	// Use this for initialization
	void Start () {
		isBgm = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if (isBgm)
		{
			
			this.gameObject.renderer.material.mainTexture = img[1];
			bgm.audio.Stop();
		}
		else
		{
			this.gameObject.renderer.material.mainTexture = img[0];
			bgm.audio.Play();
		}
		isBgm = !isBgm;
	}
}
