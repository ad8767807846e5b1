/*
 * Boss ship of the trench: it moves and fires like the plain enemy, but it soaks many hits, plays
 * cues at set health values, and at low health brings in MFalcon, whose short volley ends the
 * boss. Touching TrenchSide starts the trench bars and leaving it stops them, through
 * scriptTrenchBarControl on timeScript. The sequence runs StartFalcon, then repeated
 * MFalconShoots, then TASpinOut, which also kills both wingmen and stops the bars and turrets.
 */
using UnityEngine;
using System.Collections;

public class scriptTrenchTieAdvanced : MonoBehaviour {

	public float TieFighterSpeed = 0.1f;

	public Transform explosion;
	public Transform DamageFX;

	public Transform MFalcon;
	public Transform MFalconEntry;
	public Transform MFalconLaser;
	public AudioClip MFalconLaserAudio;
	public Transform MFalconLaserSocket;


	public Transform TieFighterLasers;
	public Transform SpinOut;
	public Transform TieFighterLaserSocket;

	public AudioClip ExplosionAudio;
	public AudioClip DamageFXAudio;

	public AudioClip tieFighterLasers;

	public AudioClip TheForce;
	public AudioClip iHaveYou;

	public GameObject Wingman1;
	public GameObject Wingman2;

	public GameObject managerObject;

	public float TFshoot = 1f;

	public float ShootTime = 1.5f;

	public Transform target;

	public bool playerAlive = true;

	public float TrenchSpeed = 5f;

	public int Life = 200;

	private Transform TTransform;

	public GameObject timeScript;
	
	public void Awake ()
	{
		TTransform = transform;
	}
	
	public IEnumerator Start (){
	
		// Plays the iHaveYou cue once, ten seconds after spawn.
		yield return new WaitForSeconds (10);
		AudioSource.PlayClipAtPoint(iHaveYou, TTransform.position);
		
		}

	public void Update (){
	
		TTransform.Translate(Vector3.forward * Time.deltaTime * TrenchSpeed);
		
		   float CurAngle = TTransform.eulerAngles.y;
		
		    // Same turn-back speed-up as scriptTrenchTie, but at 120 units/s.
		    if(CurAngle >= 156 &&  TTransform.position.z >= -20  &&  CurAngle <= 240)
			 {
			 TrenchSpeed = 120f;
		     }
		       else
		     {
		     TrenchSpeed = 5f;
		     }
		
		
		if(TTransform.position.y <= -1.6f)
		{
		Vector3 pos = TTransform.position;
		pos.y = -1.6f;
		TTransform.position = pos;
		}
		
		if(target && Time.timeScale > 0)
		{
		Vector3 dirToTarget = (target.position - TTransform.position);
		 Vector3 fwd = TTransform.forward;
        float angle = Vector3.Angle(dirToTarget, fwd);
        if(Mathf.Abs(angle) < 25f && Random.Range(0f, 100f) <= TFshoot)
        {
		Instantiate(TieFighterLasers, TieFighterLaserSocket.position, TieFighterLaserSocket.rotation);
		AudioSource.PlayClipAtPoint(tieFighterLasers, TTransform.position);
		}
	}
}
	
	public void OnTriggerEnter(Collider other) {
	
	if(scriptXwingTrench.playerAlive)
	 {
		if(other.gameObject.tag  == "TrenchSide")
		{
		
		// timeScript must carry scriptTrenchBarControl, or the cast result is null and the call
		// throws.
		scriptTrenchBarControl StartStopTrenchBars = (scriptTrenchBarControl)timeScript.GetComponent( typeof(scriptTrenchBarControl) );
		StartStopTrenchBars.StartTrenchBars();
			
		}
		
		if(other.gameObject.tag  == "Xwing")
		{
		
		SceneManager TrenchCollisionShieldScript = (SceneManager)managerObject.GetComponent( typeof(SceneManager) );
		TrenchCollisionShieldScript.TrenchCollisionShield();
		
		  if(DamageFX)
			{
			Instantiate (DamageFX, TTransform.position, TTransform.rotation);
			 AudioSource.PlayClipAtPoint(DamageFXAudio, TTransform.position);
			 
			}
		}
		
   		if(other.gameObject.tag  == "RedLasers")
		{
		  if(DamageFX)
			{
			Instantiate (DamageFX, TTransform.position, TTransform.rotation);
			 AudioSource.PlayClipAtPoint(DamageFXAudio, TTransform.position);
			}
			
		 // Each hit costs 10 of the 200 life and gives 100 points, and each equality check fires
		 // once: the 8th hit leaves 120 and plays TheForce, and the 15th leaves 50 and summons
		 // MFalcon with a 50000 bonus.
		 Life -= 10;
		  SceneManager.score += 100;
		  
		 if(Life == 120)
			 {
			 AudioSource.PlayClipAtPoint(TheForce, TTransform.position);
			  }
		    
		   if(Life == 50)
			 {
			Instantiate(MFalcon, MFalconEntry.position, MFalconEntry.rotation);
			SceneManager.score += 50000;
			SceneManager.AddScore ();
			  StartFalcon();
			  }
		}
		
		
	  }
	  
	  // This check sits outside the playerAlive test, so ship-to-ship contact shows damage even
	  // while the player is dead.
	  if(other.gameObject.tag  == "TieFighter")
		{
		  if(DamageFX)
			{
			Instantiate (DamageFX, TTransform.position, TTransform.rotation);
			 AudioSource.PlayClipAtPoint(DamageFXAudio, TTransform.position);
			}
		 }
	}
	
	public void OnTriggerExit (Collider other){
	
	// Uses this object's own playerAlive field, not the static one checked on entry.
	if(playerAlive)
	{
	
	if(other.gameObject.tag  == "TrenchSide")
		{
		
		scriptTrenchBarControl StartStopTrenchBars = (scriptTrenchBarControl)timeScript.GetComponent( typeof(scriptTrenchBarControl) );
		StartStopTrenchBars.StopTrenchBars();
			
		}
	
	}
	
	}
	
	public void StartFalcon ()
	{
		
		Instantiate(MFalconLaser, MFalconLaserSocket.position, MFalconLaserSocket.rotation);
			// The first shot is immediate; MFalconShoots then runs after 0.3 s and every 0.5 s
			// after that.
			InvokeRepeating("MFalconShoots", 0.3f, 0.5f);
		
		}
	
	public void TASpinOut ()
	{
		
		if(Wingman1)
		
		{
		scriptTrenchTie tieKill = (scriptTrenchTie)Wingman1.GetComponent( typeof(scriptTrenchTie) );
		tieKill.Killed();
		}
		
		if(Wingman2)
		
		{
		scriptTrenchTie tieKill = (scriptTrenchTie)Wingman2.GetComponent( typeof(scriptTrenchTie) );
		tieKill.Killed();
		}
		
		Instantiate(SpinOut, TTransform.position, TTransform.rotation);
	
		scriptTrenchBarControl StartStopTrenchBars = (scriptTrenchBarControl)timeScript.GetComponent( typeof(scriptTrenchBarControl) );
	StartStopTrenchBars.StopTrenchBars();
	StartStopTrenchBars.StopTurrets();
		
	// Destroying this object also ends its pending Invoke calls.
	Destroy (this.gameObject);
}

public void MFalconShoots ()
	{
	
	Instantiate(MFalconLaser, MFalconLaserSocket.position, MFalconLaserSocket.rotation);
	 AudioSource.PlayClipAtPoint(MFalconLaserAudio, TTransform.position);
			
			          // ShootTime 1.5 drops to 0.5 on the first call and to -0.5 on the second, so
			          // MFalcon fires three shots in all and the spin-out comes about 0.8 s after
			          // StartFalcon.
			          if((ShootTime -= 1) <= 0)
					{
					CancelInvoke("MFalconShoots");
					TASpinOut();
					}
								
								
					}
}
