/*
 * Player ship: a touch joystick moves it inside a clamped box, and while it is alive a held fire
 * pad fires from four sockets on separate timers. A key spawns one shield at a time until
 * shieldState clears the flag. ResetXwing hides the ship far away and marks it dead, which makes
 * Update start the respawnCount timer that returns it to the origin.
 */
using UnityEngine;

public class scriptXwing : MonoBehaviour {
	
	public Joystick moveTouchPad;
	public Joystick fireTouchPad;
	
	public float fireRate = 0.3f;
	public float fireRate2 = 0.6f;
	public float fireRate3 = 0.9f;
	public float fireRate4 = 1.2f;
	
	public bool playerAlive = true;
	
	public int lives = 3;

			// Player Range In Level 1.

	public float playerSpeedVertical = 10f;
	public float playerSpeedHorizontal = 10f;

	public float horMin = -5;
	public float horMax = 5;
	
	public float verMin;
	public float verMax = 4f;	
	
	public Transform xwingEngines;
	public Transform xwinglasers;
	public Transform xwingLaserSocket;
	public Transform xwingLaserSocket2;
	public Transform xwingLaserSocket3;
	public Transform xwingLaserSocket4;
	
	public int numberOfShields = 4;
	public Transform ShieldMesh;
	public KeyCode ShieldKeyInput;
	
	public Transform explosion;
	public Transform deathexp;
	public AudioClip explosionSound;
	public AudioClip deathExpSound;
	
	private bool shieldOn;
	
	public float spawnTime = 600;
	
	private float nextFire = 0.3f;
	private float nextFire2 = 0.3f;
	private float nextFire3 = 0.3f;
	private float nextFire4 = 0.3f;
	
	public void Start () 
	
	{
		// Parents the engine effect so it follows the ship.
		xwingEngines.parent = gameObject.transform;
	}
	
	public void Update()
	{

	         // Each way needs more than 0.1 of tilt.
	         if(moveTouchPad.position.x > 0.1f) transform.Translate(playerSpeedHorizontal * Time.deltaTime, 0, 0);
        if(moveTouchPad.position.x < -0.1f) transform.Translate(-playerSpeedHorizontal * Time.deltaTime, 0, 0);
        if(moveTouchPad.position.y > 0.1f) transform.Translate(0, playerSpeedVertical * Time.deltaTime, 0);
        if(moveTouchPad.position.y < -0.1f) transform.Translate(0, -playerSpeedVertical * Time.deltaTime, 0);

	     	Vector3 posX = transform.position;
	     	// Position is clamped after moving, so x stays within horMin..horMax (±5) and y within
	     	// verMin..verMax (0 to 4 by default).
	     	posX.x = Mathf.Clamp(transform.position.x, horMin, horMax);
	     	transform.position = posX;
	    	Vector3 posY = transform.position;
	    	posY.y = Mathf.Clamp(transform.position.y, verMin, verMax);
	    	transform.position = posY;
	
		if(playerAlive)
		{
		// Each socket keeps its own next time: with the finger held, socket one fires every 0.3 s,
		// socket two every 0.6, socket three every 0.9 and socket four every 1.2, and no socket
		// fires before 0.3 s of game time.
		if(fireTouchPad.IsFingerDown() && Time.time > nextFire) 
			{
				nextFire = Time.time+fireRate;
				Instantiate (xwinglasers, xwingLaserSocket.position, xwingLaserSocket.rotation);
				audio.Play();
			}
				
				if(fireTouchPad.IsFingerDown() && Time.time > nextFire2) 
			{
				nextFire2 = Time.time+fireRate2;
				Instantiate (xwinglasers, xwingLaserSocket2.position, xwingLaserSocket2.rotation);
				audio.Play();
			}
			
				if(fireTouchPad.IsFingerDown() && Time.time > nextFire3) 
			{
				nextFire3 = Time.time+fireRate3;
				Instantiate (xwinglasers, xwingLaserSocket3.position, xwingLaserSocket3.rotation);
				audio.Play();
			}
			
				if(fireTouchPad.IsFingerDown() && Time.time > nextFire4) 
			{
				nextFire4 = Time.time+fireRate4;
				Instantiate (xwinglasers, xwingLaserSocket4.position, xwingLaserSocket4.rotation);
				audio.Play();
			}
		}
	    	
    if(Input.GetKeyDown(ShieldKeyInput) && !shieldOn)
     {
		// The shield is parented to the ship so it moves with it, and shieldOn blocks a second
		// one.
		Transform Shield = (Transform)Instantiate (ShieldMesh, transform.position, transform.rotation);
		Shield.transform.parent = gameObject.transform;
		shieldOn = true;
		}
		
		if(!playerAlive)
		{
			InvokeRepeating("respawnCount", 1, 1);
			
		}
	 	  	    	
	}
	
	public void respawnCount (){

			// Counts down once per call: from 600 it takes 600 calls, then the ship returns to the
			// origin alive and the count reloads.
			if((spawnTime -= 1) == 0)
			{
			CancelInvoke("respawnCount");
			
			transform.position = new Vector3(0, 0, 0);
			
			playerAlive = true;
			
			spawnTime = 600;
			
			}
			}
	
	public void ResetXwing (){
	
	
	if(deathexp)
		 {
		Instantiate (deathexp, transform.position, transform.rotation);
		AudioSource.PlayClipAtPoint(deathExpSound, transform.position);
		 }
		
		
		// Moving to z = -10000 keeps the dead ship out of play, and setting playerAlive to false
		// stops firing.
		transform.position = new Vector3(0, 0, -10000);
		
		playerAlive = false;
		
		}
		
		public void RespawnXwing (){
		
		// Only logs; it does not move or revive the ship.
		print("Respawn");
		
		}
		
	
	
	public void OnTriggerEnter (Collider other) {

	// A GreenLaser hit only plays the explosion effect and sound and changes no state here.
	if(other.gameObject.tag == "GreenLaser")
	 {
		
		if(explosion)
		{
		 Instantiate (explosion, transform.position, transform.rotation);
		 AudioSource.PlayClipAtPoint(explosionSound, transform.position);
		 }
		
		}
	}
	
	
	public void shieldState (){
	
	shieldOn = false;
	
	}
	
}
