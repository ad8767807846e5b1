/*
 * Flies the player's ship from two touch joysticks. Each Update levels the ship toward its yaw,
 * moves it forward, and turns it from the move pad. While the fire pad is held it fires from four
 * sockets on separate timers, and it turns the ship back at the arena edges. ResetXwing hides the
 * ship, plays the explosion and clears the static playerAlive flag. Update then starts the
 * repeating respawnCount and tells each assigned TIE fighter the player is dead. respawnCount
 * counts down, then either loads an end screen when SceneManager reports no lives, or restores the
 * ship and notifies the fighters. Trigger hits report shield damage or life loss to SceneManager.
 */
using UnityEngine;
using System;

[Serializable]
public class scriptXwingOpen : MonoBehaviour
{
	public Joystick moveTouchPad;
	public Joystick fireTouchPad;
	
    /// <summary>
    /// Minimum seconds between shots for sockets 1 to 4 in that order; each pairs with the matching
    /// nextFire field declared further down.
    /// </summary>
    float fireRate = 0.2f;
    float fireRate2 = 0.8f;
	float fireRate3 = 0.4f;
	float fireRate4 = 0.6f;
	public bool pause;
	
	public GameObject managerObject;
	public GameObject TieFighter1;
	public GameObject TieFighter2;
	public GameObject TieFighter3;
	public GameObject TieFighter4;
	public GameObject TieFighter5;
	public GameObject TieFighter6;
	
	/// <summary>
	/// Static, so one flag is shared by every instance and keeps its value across scene loads;
	/// Start sets it back to true, ResetXwing clears it and respawnCount sets it again.
	/// </summary>
	[System.NonSerialized]
	public static bool playerAlive = true;
	public int Lives = 5;
	
	public float playerSpeedVertical = 10.0f;
	float playerSpeedHorizontal = 18.0f;
	
	public Transform ExplodedXwing;
	public Transform xwinglasers;
	public Transform xwingLaserSocket;
	public Transform xwingLaserSocket2;
	public Transform xwingLaserSocket3;
	public Transform xwingLaserSocket4;
	public Transform damagefx;
	public Transform deathexp;
	
	public AudioClip damagefxSound;
	public AudioClip deathExpSound;
	public AudioClip laserSound;
	
	/// <summary>
	/// Drops by one on each respawnCount call; starting from 600, the respawn branch runs on the
	/// 600th call, and the value is put back to 600 afterward.
	/// </summary>
	public float spawnTime = 600;
	
	public Component[] rendz;
	/// <summary>
	/// RendKiller flips this before applying it, so callers set the opposite of the visibility they
	/// want.
	/// </summary>
	public bool rendOnOff = true;
	
	public Light engineGlow1;
	public Light engineGlow2;
	public Light engineGlow3;
	public Light engineGlow4;
	
	Transform XwingTransform;
	
	void Awake()
	{
		// Cached once so Update and the other methods reuse this reference instead of reading the
		// transform property each time.
		XwingTransform = transform;
	}
	
	void Start ()
	{	
		SceneManager manager = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
		
		Light flare1 = GameObject.Find("EngineFlare1").light;
		Light flare2 = GameObject.Find("EngineFlare2").light;
		Light flare3 = GameObject.Find("EngineFlare3").light;
		Light flare4 = GameObject.Find("EngineFlare4").light;
		
		// RendKiller walks this array; it is collected here once, so renderers added under the
		// ship later are not toggled.
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
		// Reset because the flag is static and may still be false from a previous scene.
		playerAlive = true;
	}

	void Update ()
	{
		// A time scale of zero or below means paused; nothing is steered, fired or turned back at
		// the edges in that case.
		if (Time.timeScale <= 0)
			return;
		
		// Keeps only the yaw and slerps toward it by deltaTime, so pitch and roll from steering
		// ease back to level once the pad is released; at 60 frames per second that closes about
		// 1.7 percent of the gap each frame.
		float xz = XwingTransform.eulerAngles.y;
		Quaternion rotationxz = Quaternion.Euler(0, xz, 0);
		XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, rotationxz, Time.deltaTime * 1);
		
		// These stay zero inside the dead zone or while dead, so the Rotate call further down then
		// changes nothing.
		float turnHorizontal = 0.0f;
		float turnVertical = 0.0f;
		
		if (playerAlive)
		{	
			// A dead zone of 0.1 applies on each side.
			// Example: x = 0.5, speed 18, deltaTime 0.016 gives 18 * 0.5 * 0.048 = 0.432 degrees
			// this frame.
			if (moveTouchPad.position.x > 0.1f)
				turnHorizontal = (playerSpeedHorizontal * moveTouchPad.position.x) * (Time.deltaTime * 3.0f);
			if (moveTouchPad.position.x < -0.1f)
				turnHorizontal = (playerSpeedHorizontal * moveTouchPad.position.x) * (Time.deltaTime * 3.0f);
			if (moveTouchPad.position.y > 0.1f)
				turnVertical = (playerSpeedVertical * moveTouchPad.position.y) * (Time.deltaTime * 3.0f);
			if (moveTouchPad.position.y < -0.1f)
				turnVertical = (playerSpeedVertical * moveTouchPad.position.y) * (Time.deltaTime * 3.0f);
		}
		
		if (playerAlive)
		{
			// Constant forward thrust in local space; at speed 18 and deltaTime 0.016 the ship
			// moves 0.288 units this frame.
			XwingTransform.Translate(Vector3.forward * playerSpeedHorizontal
								  * Time.deltaTime);
		}
		
		if (playerAlive)
		{
			// Pitch comes from the pad's y, yaw from its x, and roll is the negative of the yaw so
			// the ship banks into turns.
			XwingTransform.Rotate(turnVertical, turnHorizontal,
								 -turnHorizontal);
		}
		
		if (playerAlive)
		{
		
			if (Time.timeScale > 0) {
				// A socket fires when more than its interval has passed since its last shot.
				// Example: socket 1 fired at 10.0 with a 0.2 interval fires again on the first
				// frame after 10.2, while socket 2 waits until after 10.8.
				if (fireTouchPad.IsFingerDown() && Time.time > nextFire + fireRate)
				{
					Instantiate(xwinglasers, xwingLaserSocket.position, xwingLaserSocket.rotation);
					AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket.position);
					// Holds the time of this shot; the interval is added in the check above.
					nextFire = Time.time;
				}
				
				if (fireTouchPad.IsFingerDown() && Time.time > nextFire2 + fireRate2)
				{
					Instantiate(xwinglasers, xwingLaserSocket2.position, xwingLaserSocket2.rotation);
					AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket2.position);
					nextFire2 = Time.time;
				}
			
				if (fireTouchPad.IsFingerDown() && Time.time > nextFire3 + fireRate3)
				{
					Instantiate(xwinglasers, xwingLaserSocket3.position, xwingLaserSocket3.rotation);
					AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket3.position);
					nextFire3 = Time.time;
				}
				
				if (fireTouchPad.IsFingerDown() && Time.time > nextFire4 + fireRate4)
				{
					Instantiate(xwinglasers, xwingLaserSocket4.position, xwingLaserSocket4.rotation);
					AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket4.position);
					nextFire4 = Time.time;
				}
			}
		}
		
		// Boundary Limits Area	  
		
		
		if (XwingTransform.position.x > 210.0f) {
			if (XwingTransform.position.z > 210.0f) {
				// Corner case, beyond 210 on both x and z. The target negates all three Euler
				// angles. deltaTime times 5000 is far above 1 at normal frame rates, and Slerp
				// clamps its factor to 1, so the ship is set to the target at once. Example: yaw
				// 45 becomes -45, which is 315.
				float directy = XwingTransform.eulerAngles.y;
				float directx = XwingTransform.eulerAngles.x;
				float directz = XwingTransform.eulerAngles.z;
				Quaternion reverse = Quaternion.Euler(-directx, -directy, -directz);
				XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, reverse, Time.deltaTime * 5000);
			}
		}  
		
		// The other three corners repeat the same turn for the remaining sign combinations of x
		// and z.
		if (XwingTransform.position.x < -210.0f) {
			if (XwingTransform.position.z > 210.0f) {
				float directy = XwingTransform.eulerAngles.y;
				float directx = XwingTransform.eulerAngles.x;
				float directz = XwingTransform.eulerAngles.z;
				Quaternion reverse = Quaternion.Euler(-directx, -directy, -directz);
				XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, reverse, Time.deltaTime * 5000);
			}
		} 
		
		if (XwingTransform.position.x < -210.0f) {
			if (XwingTransform.position.z < -210.0f) {
				float directy = XwingTransform.eulerAngles.y;
				float directx = XwingTransform.eulerAngles.x;
				float directz = XwingTransform.eulerAngles.z;
				Quaternion reverse = Quaternion.Euler(-directx, -directy, -directz);
				XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, reverse, Time.deltaTime * 5000);
			}
		}  
		
		if (XwingTransform.position.x > 210.0f) {
			if (XwingTransform.position.z < -210.0f) {
				float directy = XwingTransform.eulerAngles.y;
				float directx = XwingTransform.eulerAngles.x;
				float directz = XwingTransform.eulerAngles.z;
				Quaternion reverse = Quaternion.Euler(-directx, -directy, -directz);
				XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, reverse, Time.deltaTime * 5000);
			}
		} 
		
		// Edge limits at 215 apply on one axis alone, just past the 210 corner bounds. Negating
		// yaw mirrors the heading across the z axis: yaw 90, facing +x, becomes -90, facing -x.
		if (XwingTransform.position.x > 215.0f) {
			float directy = XwingTransform.eulerAngles.y;
			float directx = XwingTransform.eulerAngles.x;
			float directz = XwingTransform.eulerAngles.z;
			Quaternion reverse = Quaternion.Euler(-directx, -directy, -directz);
			XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, reverse, Time.deltaTime * 5000);
		} 
		
		if (XwingTransform.position.x < -215.0f) {
			float directy = XwingTransform.eulerAngles.y;
			float directx = XwingTransform.eulerAngles.x;
			float directz = XwingTransform.eulerAngles.z;
			Quaternion reverse = Quaternion.Euler(-directx, -directy, -directz);
			XwingTransform.rotation = Quaternion.Slerp(transform.rotation, reverse, Time.deltaTime * 5000);
		} 
		
		// For the z edges the yaw is turned by 180 instead of negated, since negating would not
		// reverse a heading along z: yaw 10 becomes -170, pointing back.
		if (XwingTransform.position.z > 215.0f) {
			float directy = XwingTransform.eulerAngles.y;
			float directx = XwingTransform.eulerAngles.x;
			float directz = XwingTransform.eulerAngles.z;
			Quaternion reverse = Quaternion.Euler(-directx, directy - 180, -directz);
			XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, reverse, Time.deltaTime * 5000);
		} 
		
		if (XwingTransform.position.z < -215.0f) {
			float directy = XwingTransform.eulerAngles.y;
			float directx = XwingTransform.eulerAngles.x;
			float directz = XwingTransform.eulerAngles.z;
			// Unlike the +z edge, pitch and roll are kept here rather than negated.
			Quaternion reverse = Quaternion.Euler(directx, directy - 180, directz);
			XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, reverse, Time.deltaTime * 5000);
		} 
		
		// The ceiling at height 70 uses the same full negation as the x edges; negating pitch
		// turns a climb into a dive.
		if (XwingTransform.position.y > 70.0f) {
			float directy = XwingTransform.eulerAngles.y;
			float directx = XwingTransform.eulerAngles.x;
			float directz = XwingTransform.eulerAngles.z;
			Quaternion reverse = Quaternion.Euler(-directx, -directy, - directz);
			XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, reverse, Time.deltaTime * 5000);
		}
		
		if (playerAlive == false)
		{
			// The first call comes after one second, then one per second, until respawnCount
			// cancels it.
			InvokeRepeating("respawnCount", 1, 1);
			
			if (TieFighter1) {
				// On Level3 the first two fighters carry scriptTiefighterYwing instead of
				// scriptTiefighter, so the level name picks which component to fetch; unassigned
				// fighter fields are skipped.
				if (Application.loadedLevelName == "Level3") {
					scriptTiefighterYwing sTiefighterYwing = (scriptTiefighterYwing)TieFighter1.GetComponent(typeof(scriptTiefighterYwing));
					sTiefighterYwing.playerAlive = false;
				}
				else
				{
					scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter1.GetComponent(typeof(scriptTiefighter));
					sTiefighter.playerAlive = false;
				}  
			}
			if (TieFighter2) {
				if (Application.loadedLevelName == "Level3") {
					scriptTiefighterYwing sTiefighterYwing = (scriptTiefighterYwing)TieFighter2.GetComponent(typeof(scriptTiefighterYwing));
					sTiefighterYwing.playerAlive = false;
				}
				else
				{
					scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter2.GetComponent(typeof(scriptTiefighter));
					sTiefighter.playerAlive = false;
				}
			}
			if (TieFighter3) {
				scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter3.GetComponent(typeof(scriptTiefighter));
				sTiefighter.playerAlive = false;
			}
			if (TieFighter4) {
				scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter4.GetComponent(typeof(scriptTiefighter));
				sTiefighter.playerAlive = false;
			}
			if (TieFighter5) {
				scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter5.GetComponent(typeof(scriptTiefighter));
				sTiefighter.playerAlive = false;
			}
			if (TieFighter6) {
				scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter6.GetComponent(typeof(scriptTiefighter));
				sTiefighter.playerAlive = false;
			}
		}
	}

    private float nextFire;
    private float nextFire2;
	private float nextFire3;
	private float nextFire4;
	
	void respawnCount()
	{
		// Pre-decrement: starting from 600, the 600th call sees 0 and enters.
		if(--spawnTime == 0) {
			// With no lives left the ship stays down and a scene loads instead of a respawn.
			if (SceneManager.lives <= 0)
			{
				// Name entry opens if HIGHSCORE beats any of Score1 to Score5, tried in order;
				// only when it beats none does the game-over screen load. Example: HIGHSCORE 500
				// against Score1 900, Score2 700, Score3 400 stops at Score3.
				if (PlayerPrefs.GetFloat("HIGHSCORE") > PlayerPrefs.GetFloat("Score1")) 
				{
					Application.LoadLevel("ScreenEnterName");
				}
				else if (PlayerPrefs.GetFloat("HIGHSCORE") > PlayerPrefs.GetFloat("Score2")) 
				{
					Application.LoadLevel("ScreenEnterName");
				}
				else if (PlayerPrefs.GetFloat("HIGHSCORE") > PlayerPrefs.GetFloat("Score3")) 
				{
					Application.LoadLevel("ScreenEnterName");
				}
				else if (PlayerPrefs.GetFloat("HIGHSCORE") > PlayerPrefs.GetFloat("Score4")) 
				{
					Application.LoadLevel("ScreenEnterName");
				}
				else if (PlayerPrefs.GetFloat("HIGHSCORE") > PlayerPrefs.GetFloat("Score5")) 
				{
					Application.LoadLevel("ScreenEnterName");
				}
				else
				{
					Application.LoadLevel("ScreenGameOver");
				}
			}
			else
			{
				// Stops further countdown calls before the ship is restored.
				CancelInvoke("respawnCount");
				transform.position = new Vector3(-50, 10, 30);
				
				// Toggled rather than set: ResetXwing toggled the glows at death, so this flips
				// them back, relying on the two calls pairing.
				engineGlow1.enabled = !engineGlow1.enabled;
				engineGlow2.enabled = !engineGlow2.enabled;
				engineGlow3.enabled = !engineGlow3.enabled;
				engineGlow4.enabled = !engineGlow4.enabled;
				
				// Set to false so RendKiller flips it to true and shows all renderers again.
				rendOnOff = false;
				RendKiller();
				playerAlive = true;
				
				// Reset so the next death counts down 600 calls again.
				spawnTime = 600;
				audio.mute = false;
				
				// Same fighter notification as in Update, now with true so each fighter's flag
				// matches the live player.
				if (TieFighter1) {
					if (Application.loadedLevelName == "Level3") {
						scriptTiefighterYwing sTiefighterYwing = (scriptTiefighterYwing)TieFighter1.GetComponent(typeof(scriptTiefighterYwing));
						sTiefighterYwing.playerAlive = true;
					}
					else
					{
						scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter1.GetComponent(typeof(scriptTiefighter));
						sTiefighter.playerAlive = true;
					}
				}
				if (TieFighter2) {
					if (Application.loadedLevelName == "Level3") {
						scriptTiefighterYwing sTiefighterYwing = (scriptTiefighterYwing)TieFighter2.GetComponent(typeof(scriptTiefighterYwing));
						sTiefighterYwing.playerAlive = true;
					}
					else
					{
						scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter2.GetComponent(typeof(scriptTiefighter));
						sTiefighter.playerAlive = true;
					}
				}
				if (TieFighter3) {
					scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter3.GetComponent(typeof(scriptTiefighter));
					sTiefighter.playerAlive = true;
				}
				if (TieFighter4) {
					scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter4.GetComponent(typeof(scriptTiefighter));
					sTiefighter.playerAlive = true;
				}
				if (TieFighter5) {
					scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter5.GetComponent(typeof(scriptTiefighter));
					sTiefighter.playerAlive = true;
				}
				if (TieFighter6) {
					scriptTiefighter sTiefighter = (scriptTiefighter)TieFighter6.GetComponent(typeof(scriptTiefighter));
					sTiefighter.playerAlive = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Needs rendz filled by Start before being called. The explosion, wreck, sound and mute happen
	/// only when deathexp is assigned; the glow toggle, hiding and flag change run either way.
	/// </summary>
	public void ResetXwing()
    {
		  if (deathexp)   
          {
              Instantiate(deathexp, XwingTransform.position, XwingTransform.rotation);
			  Instantiate(ExplodedXwing, XwingTransform.position, XwingTransform.rotation);
			  AudioSource.PlayClipAtPoint(deathExpSound, XwingTransform.position);
			  audio.mute = true;
			  
          }   
			engineGlow1.enabled = !engineGlow1.enabled;
			engineGlow2.enabled = !engineGlow2.enabled;
			engineGlow3.enabled = !engineGlow3.enabled;
			engineGlow4.enabled = !engineGlow4.enabled;
			
			// Set true so RendKiller flips it to false and hides the ship.
			rendOnOff = true;
			RendKiller();
			// Clearing the static flag stops steering, thrust and firing in Update and makes it
			// start the respawn countdown.
			playerAlive = false;
    }
	
	void OnTriggerEnter(Collider other)
	{	
		// Hits are ignored while dead, so no shield or life is lost during the respawn wait.
		if (playerAlive)
		{
			SceneManager sManager = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
			
			// Lasers and TIE collisions go through SceneManager's shield methods and show the
			// damage effect when damagefx is set; the Death Star surface, its turbolasers and the
			// deflection towers subtract a life directly with no effect spawned.
			if (other.gameObject.tag == "GreenLaser")
			{
				sManager.LaserHitShield();
				
				if (damagefx)   
				{
					Instantiate(damagefx, XwingTransform.position, XwingTransform.rotation);
					AudioSource.PlayClipAtPoint(damagefxSound, XwingTransform.position);
				} 
			}
			
			if (other.gameObject.tag == "TurboGreenLaser")
			{
				sManager.TLaserHitShield();
				
				if (damagefx)   
				{
					Instantiate(damagefx, XwingTransform.position, XwingTransform.rotation);
					AudioSource.PlayClipAtPoint(damagefxSound, XwingTransform.position);
				} 
			}
			
			if (other.gameObject.tag == "TieFighter")
			{
				sManager.CollisionShield();
				
				if (damagefx)   
				{
					Instantiate(damagefx, XwingTransform.position, XwingTransform.rotation);
					AudioSource.PlayClipAtPoint(damagefxSound, XwingTransform.position);
				} 
			}
			
			if (other.gameObject.tag == "DStarSurface")
			{
				SceneManager.SubtractLife();
			}
			
			if (other.gameObject.tag == "DSTurboLaser")
			{
				SceneManager.SubtractLife();
			}
			
			if (other.gameObject.tag == "DeflectionTower")
			{
				SceneManager.SubtractLife();
			}
			
			if (other.gameObject.tag == "DeflectionTowerS")
			{
				SceneManager.SubtractLife();
			}
		}
    }
	
	void RendKiller() {
		// Flips first, then applies, so each call reverses the previous visibility of every
		// renderer in rendz.
		rendOnOff = !rendOnOff;
	
		foreach (Renderer r in rendz) r.enabled = rendOnOff;
	}
}
