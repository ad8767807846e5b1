using UnityEngine;

/// <summary>
/// Player fighter in the trench. The trench scrolls past it: the move pad slides it sideways and up
/// or down inside its box, and the fire pad fires lasers, or torpedoes once ProtonTorp is set.
/// </summary>
public class scriptXwingTrench : MonoBehaviour
{
	public Joystick moveTouchPad;
	public Joystick fireTouchPad;
	
	public float fireRate = 0.2f;
	
	public GameObject managerObject;
	
	// Read by the lasers, turrets, bars and the exhaust port of Levels 4 and 5.
	public static bool playerAlive = true;
	public bool ProtonTorp;
	
	public float playerSpeedVertical = 10.0f;
	public float playerSpeedHorizontal = 10.0f;
	
	public float horMin = -5;
	public float horMax = 5;
	public float verMin = -1;
	public float verMax = 4;
	
	public Transform xwinglasers;
	public Transform protonTorpedo;
	public Transform xwingLaserSocket;
	public Transform xwingLaserSocket2;
	public Transform deathexp;
	
	public AudioClip deathExpSound;
	public AudioClip laserSound;
	
	public float spawnTime = 600;
	
	public Component[] rendz;
	
	Transform XwingTransform;
	Vector3 startPosition;
	float nextFire;
	
	void Awake()
	{
		XwingTransform = transform;
	}
	
	void Start()
	{
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
		startPosition = XwingTransform.position;
		playerAlive = true;
	}
	
	void Update()
	{
		if (Time.timeScale <= 0)
			return;
		
		if (!playerAlive)
		{
			// As in scriptXwingOpen, every frame while dead adds a repeating countdown.
			InvokeRepeating("respawnCount", 1, 1);
			return;
		}
		
		Vector3 pos = XwingTransform.position + new Vector3(moveTouchPad.position.x * playerSpeedHorizontal,
			moveTouchPad.position.y * playerSpeedVertical, 0) * Time.deltaTime;
		pos.x = Mathf.Clamp(pos.x, horMin, horMax);
		pos.y = Mathf.Clamp(pos.y, verMin, verMax);
		XwingTransform.position = pos;
		
		if (fireTouchPad.IsFingerDown() && Time.time > nextFire)
		{
			nextFire = Time.time + fireRate;
			if (ProtonTorp)
				Instantiate(protonTorpedo, xwingLaserSocket.position, xwingLaserSocket.rotation);
			else
			{
				Instantiate(xwinglasers, xwingLaserSocket.position, xwingLaserSocket.rotation);
				Instantiate(xwinglasers, xwingLaserSocket2.position, xwingLaserSocket2.rotation);
			}
			AudioSource.PlayClipAtPoint(laserSound, xwingLaserSocket.position);
		}
	}
	
	void respawnCount()
	{
		if (--spawnTime != 0)
			return;
		if (SceneManager.lives <= 0)
		{
			// Name entry when HIGHSCORE beats any of the five stored scores, as scriptXwingOpen decides.
			for (int i = 1; i <= 5; i++)
				if (PlayerPrefs.GetFloat("HIGHSCORE") > PlayerPrefs.GetFloat("Score" + i))
				{
					Application.LoadLevel("ScreenEnterName");
					return;
				}
			Application.LoadLevel("ScreenGameOver");
			return;
		}
		CancelInvoke("respawnCount");
		XwingTransform.position = startPosition;
		foreach (Renderer r in rendz) r.enabled = true;
		playerAlive = true;
		spawnTime = 600;
	}
	
	/// <summary>
	/// Death handler: the effect where set, the ship hidden and the player dead until the countdown ends.
	/// </summary>
	public void ResetXwing()
	{
		if (deathexp)
		{
			Instantiate(deathexp, XwingTransform.position, XwingTransform.rotation);
			AudioSource.PlayClipAtPoint(deathExpSound, XwingTransform.position);
		}
		foreach (Renderer r in rendz) r.enabled = false;
		playerAlive = false;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (!playerAlive)
			return;
		SceneManager sManager = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
		
		if (other.gameObject.tag == "GreenLaser")
			LaserHit(sManager);
		if (other.gameObject.tag == "TurboGreenLaser")
			TurboLaserHit(sManager);
		if (other.gameObject.tag == "TrenchBar")
			Crash(sManager);
	}
	
	protected virtual void LaserHit(SceneManager sManager) { sManager.TrenchTieLaserHitShield(); }
	protected virtual void TurboLaserHit(SceneManager sManager) { sManager.TrenchLaserHitShield(); }
	protected virtual void Crash(SceneManager sManager) { sManager.L3SubtractLife(); }
}
