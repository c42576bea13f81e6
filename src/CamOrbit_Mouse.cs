/*
 * Orbits the camera around target at a fixed distance, steered by device tilt on iPhone and
 * Android and by a left-button mouse drag on other platforms. Each input step nudges yaw x and
 * pitch y, clamps them to their limits and copies them into upX and upY. LateUpdate, which runs
 * after the frame's Update calls, then rebuilds the camera's rotation and position from those two
 * values.
 */
using UnityEngine;

public class CamOrbit_Mouse : MonoBehaviour 
{
	public Transform target;
	public int yMinLimit;
	public int yMaxLimit;
	public int distance = 16;

	public float x;
	public float y;	
	public float upX;	
	public float upY;	

	private int xSpeed = 50;
	private int ySpeed = 20;
	
	public int xMinLimit = -10;
	public int xMaxLimit = 10;
	private float xLock = 0.2f;
	private float yLock = 0.2f;
	
	private Vector2 oldMousePos = Vector2.zero;
	private Vector2 curmousePos = Vector2.zero;
	private Vector2 mouseDif = Vector2.zero;
	
	void Start () {
	    // Start from the camera's current orientation: yaw comes from the y Euler angle and pitch
	    // from the x Euler angle.
	    var angles = transform.eulerAngles;
	    x = angles.y;
	    y = angles.x;
 		
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) {
			// Make the rigid body not change rotation
		   	if (rigidbody)
		      rigidbody.freezeRotation = true;
		}  
	}
	
	void LateUpdate () {
	    if (target) 
	    {
			if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) 
			{
				// Tilt within plus or minus xLock is a dead zone that leaves x unchanged; outside
				// it, upX is offset by xLock from x, on the side set by the tilt direction.
				if(Input.acceleration.x < -xLock)
				{
					x -= Input.acceleration.x * xSpeed * 0.02f;
					x = ClampAngle(x, xMinLimit, xMaxLimit);
					upX = x + xLock;
				}
				else if(Input.acceleration.x > xLock)
				{
					x -= Input.acceleration.x * xSpeed * 0.02f;
					x = ClampAngle(x, xMinLimit, xMaxLimit);
					upX = x - xLock;
				}
				
				// Pitch has no dead zone: it changes every frame, with yLock added to the vertical
				// reading before scaling.
				y -= (Input.acceleration.y + yLock) * ySpeed * 0.02f;
				y = ClampAngle(y, yMinLimit, yMaxLimit);
				upY = y;				
				
				Quaternion rotation = Quaternion.Euler(upY, -upX, 0);
				// Placing the camera distance units behind the target along the rotated forward
				// axis keeps it facing the target.
				Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;	
				
				transform.rotation = rotation;
				transform.position = position;	
			}
			else
			{
				if(Input.GetMouseButton(0))
				{
					curmousePos = Input.mousePosition;
					
					if(oldMousePos == Vector2.zero)
					{
						oldMousePos = Input.mousePosition;
					}
					
					// Example: a 10 pixel move to the right gives mouseDif.x of 10, which passes
					// the 0.2 dead zone and turns x by 10 * 50 * 0.02 * 0.05 = 0.5 degrees.
					mouseDif = -1f * (oldMousePos - curmousePos);
					
					oldMousePos = Input.mousePosition;
					
					if(mouseDif.x > xLock)
					{
						x += mouseDif.x * xSpeed * 0.02f * 0.05f;
						x = ClampAngle(x, xMinLimit, xMaxLimit);
						upX = x - xLock;
					}
					else if(mouseDif.x < -xLock)
					{
						x += mouseDif.x * xSpeed * 0.02f * 0.05f;
						x = ClampAngle(x, xMinLimit, xMaxLimit);
						upX = x + xLock;
					}					
					
					y -= (mouseDif.y + yLock) * ySpeed * 0.02f * 0.05f;
					y = ClampAngle(y, yMinLimit, yMaxLimit);
					upY = y;
					
					Quaternion rotation = Quaternion.Euler(upY, upX, 0);
					Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;	
					
					transform.rotation = rotation;
					transform.position = position;						
				}
				else
				{
					// A new drag starts from its own first point, not from where the last one ended.
					oldMousePos = Vector2.zero;
				}
			}
		}
	}
		
	/// <summary>
	/// Wraps the angle by at most one turn, then clamps it: 370 becomes 10 and stays 10 within
	/// limits of -10 to 10, while 30 clamps to 10.
	/// </summary>
	static float ClampAngle ( float angle ,   float min ,   float max  )
	{
		if (angle < -360F)
			angle += 360F;
		if (angle > 360F)
			angle -= 360F;
		return Mathf.Clamp (angle, min, max);
	}	
}
