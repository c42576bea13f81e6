/*
 * BalloonCtrl starts this object's animation and its audio source together.
 */
using UnityEngine;

public class AniCtrl_J : MonoBehaviour {

	public void BalloonCtrl()
	{
		animation.Play();
		audio.Play();
	}
}
