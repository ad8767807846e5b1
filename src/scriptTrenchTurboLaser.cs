/*
 * Turret that swings toward the target and fires at random whenever the target is within 150 units
 * and the game is not paused.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At")]
public class scriptTrenchTurboLaser : MonoBehaviour {

	public Transform target;
	public float damping = 3.0f;
	public bool smooth = true;
	
	public Transform TurboLasers;
	public Transform TurboLaserSocket;
	public AudioClip TurboLaserSound;

	public float Shoot = 1;
	
	private Transform TTransform;
	
	public void Awake ()
	{
		TTransform = transform;
	}
	
	public void LateUpdate () 
	{
		if (target && Time.timeScale > 0 && Vector3.Distance(TTransform.position, target.position) < 150 && smooth) {
		
		    // Look at and dampen the rotation
			var rotation = Quaternion.LookRotation(target.position - TTransform.position);
		    
			// Moves a share of damping × deltaTime toward facing the target each frame; zeroing
			// the x and z quaternion parts then keeps only the yaw.
			TTransform.rotation = Quaternion.Slerp(TTransform.rotation, rotation, Time.deltaTime * damping);
			
			Quaternion rotX = TTransform.rotation;
			rotX.x = 0;
			TTransform.rotation = rotX;
			Quaternion rotZ = TTransform.rotation;
			rotZ.z = 0;
			TTransform.rotation = rotZ;
			
			
		}
		
	}
	
	
  public void Update ()
	{
	// Shoot is a percent chance per frame, so 1 gives about one shot in a hundred frames.
	if(target && Random.Range(0f, 100f) <= Shoot && Time.timeScale > 0 && Vector3.Distance(TTransform.position, target.position) < 150)
		{
		Instantiate(TurboLasers, TurboLaserSocket.position, TurboLaserSocket.rotation);
		 AudioSource.PlayClipAtPoint(TurboLaserSound, TurboLaserSocket.position);
			}
		}

}
