/*
 * Enemy ship in the trench: it flies forward each frame, speeds up when turned back near the
 * trench end, fires at random when the target is ahead, and takes laser hits until it is destroyed
 * for score. Collisions count only while scriptXwingTrench.playerAlive is set.
 */
using UnityEngine;

public class scriptTrenchTie : MonoBehaviour {

	public Transform DamageFX;
	public AudioClip DamageFXAudio;

	public Transform TieFighterLasers;
	public Transform ExplodedTieF;
	public Transform TieFighterLaserSocket;
	public AudioClip tieFighterLasers;

	public GameObject managerObject;
	public Transform TTransform;

	public float TFshoot = 1f;

	public Transform target;

	public bool playerAlive = true;
	public bool TrenchTieAlive = true;

	public float TrenchSpeed = 5.2f;

	public int Life = 60;
	
	public void Awake ()
	{
		TTransform = transform;
	}
	
	public void Update (){
	
		TTransform.Translate(Vector3.forward * Time.deltaTime * TrenchSpeed);
		
		   float CurAngle = TTransform.eulerAngles.y;
		
		    // A yaw between 156 and 240 degrees with z at -20 or more sets the speed to 90
		    // units/s, and anything else sets 5, so the 5.2 default lasts only one frame.
		    if(CurAngle >= 156 &&  TTransform.position.z >= -20  &&  CurAngle <= 240)
			 {
			 TrenchSpeed = 90f;
		     }
		       else
		     {
		     TrenchSpeed = 5f;
		     }
		
		
		// Floor clamp: the ship never drops below y = -1.6.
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
        // Fires only when the target lies within 25 degrees of the nose; with TFshoot at 1, a roll
        // from 0 to 100 passes on about 1% of frames.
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
		if(other.gameObject.tag  == "Xwing")
		{
		  if(DamageFX)
			{
			Instantiate (DamageFX, TTransform.position, TTransform.rotation);
			 AudioSource.PlayClipAtPoint(DamageFXAudio, TTransform.position);
			 
			 SceneManager TrenchCollisionShieldScript = (SceneManager)managerObject.GetComponent( typeof(SceneManager) );
		TrenchCollisionShieldScript.TrenchCollisionShield();
			}
		}		 
   		
   		if(other.gameObject.tag  == "RedLasers")
		{
		 SceneManager.score += 50;
		
		 // Six hits from the default 60 kill it, which scores 6 × 50 + 500 = 800 points.
		 Life -= 10;
		   if(Life <= 0)
			 {
			 SceneManager.score += 500;
			 SceneManager.ties++;
			  Killed();
			  }
		}
		
   		if(other.gameObject.tag  == "TieFighter")
		{
		  if(DamageFX)
			{
			Instantiate (DamageFX, TTransform.position, TTransform.rotation);
			 AudioSource.PlayClipAtPoint(DamageFXAudio, TTransform.position);
			}
		 }		 
		
	  }
	}
	
	public void ResetEnemy (){
	
	// The new z falls in the band from -200 to -180, x within ±3, and y from -1 to 4.
	float ZSpawn = Random.Range(-180f, -200f);
		
		Vector3 posZ = TTransform.position;
		posZ.z = ZSpawn;
		TTransform.position = posZ;
		
		float XSpawn = Random.Range(-3f, 3f);
		
		Vector3 posX = TTransform.position;
		posX.x = XSpawn;
		TTransform.position = posX;
		
		
		float YSpawn = Random.Range(-1f, 4f);
		
		Vector3 posY = TTransform.position;
		posY.y = YSpawn;
		TTransform.position = posY;
		
	}
	
	
	/// <summary>
	/// scriptTrenchTieAdvanced.TASpinOut also calls this to remove its wingmen.
	/// </summary>
	public void Killed()
	{
		if(ExplodedTieF)
		{
			
			 Instantiate (ExplodedTieF, TTransform.position, TTransform.rotation);
			
		}
		
		Destroy (this.gameObject);
		
	}
}
