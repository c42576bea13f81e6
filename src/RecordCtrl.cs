/*
 * Records from the first microphone into getAudioSource and plays the clip back, driven by string
 * commands. Index 1 of each texture array marks the active button and index 0 the idle one. Escape
 * quits.
 */
using UnityEngine;

public class RecordCtrl : MonoBehaviour {
	
	private bool micIn;
	public AudioSource getAudioSource;
	
	private string deviceName;
	
	public GameObject ui_play;
	public GameObject ui_record;
	
	public Texture[] img_play;
	public Texture[] img_record;	
	// Use this for initialization
	void Start () 
	{
		// With no microphone, micIn stays false, so Record requests are ignored.
		if(Microphone.devices.Length == 0)
		{
		}
		else
		{
			micIn = true;
			deviceName = Microphone.devices[0];
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}	
	
	public void RecordAction(string s)
	{
		if(s == "Play" && audio.clip != null)
		{
			ui_play.renderer.material.mainTexture = img_play[1];
			ui_record.renderer.material.mainTexture = img_record[0];
			
			stopRecording();
			StartCoroutine("playAudio");
			playAudio();
		}

		if(s == "Record" && micIn)
		{
			ui_play.renderer.material.mainTexture = img_play[0];
			ui_record.renderer.material.mainTexture = img_record[1];
			
			registerAudio();
		}
	}
	
	public void RecordIni()//initialize
	{
		// Both buttons go idle and the clip is cleared, so Play is refused until audio.clip holds
		// a clip again.
		ui_play.renderer.material.mainTexture = img_play[0];
		ui_record.renderer.material.mainTexture = img_record[0];
		
		audio.Stop();
		audio.clip = null;
	}
	
	void registerAudio()
	{
		Debug.Log("Recording Audio");
 		// Loops a 10 second, 44100 Hz clip, so a longer recording overwrites its own start.
 		getAudioSource.clip = Microphone.Start(deviceName, true, 10, 44100);
	}
	
	void stopRecording()
	{
		Debug.Log("Stop Recording");
		Microphone.End(deviceName);
	}
	
	void playAudio()
	{
		getAudioSource.Play();
	}
}
