/*
 * Holds the match state in static fields that every scene script shares: lives, shield, score,
 * kill counters and running totals. The hit and collision methods lower the shield and play
 * warning clips at exact thresholds. When the shield reaches zero or below, they call one of three
 * life-losing methods, and each of those resets a different X-wing script. The objective methods
 * count kills down; at zero they spawn a message object and fold the level counters into the
 * totals, which become the saved HIGHSCORE. OnGUI draws the shield icon band and the lives count.
 */
using UnityEngine;

// The SceneManager keeps references to static variables all the components of the scene will use 
// (Scene variables).

public class SceneManager : MonoBehaviour {
	//LEVEL
	public static float gameTime;
	/// <summary>
	/// Set when the last life is lost; static fields keep their values across scene loads, and
	/// Start never clears this one.
	/// </summary>
	public static bool gameOver;
	
	//GUI
	public static int lives = 5;
	public static int score;
	/// <summary>
	/// The shield starts at 200 and refills to 200 after each lost life that is not the last. Lives
	/// start at 5, and Start does not reset them, so they carry over between scenes.
	/// </summary>
	public static int shield = 200;
	public static int ties;
	public static int turrets;
	public static int Ywings = 4;		//for destroying
	public static int YwingTFS = 6;	//for escape (win)
	public static int DTowers = 8;
	public static int TfsCount = 16;
	/// <summary>
	/// OnGUI picks one of eleven icons in 20-point bands. At 200 or more it draws ShiedIcon1. A
	/// shield of 170 falls in the 160 band and draws ShiedIcon3. Anything below 20, including
	/// negative values, draws ShiedIcon11.
	/// </summary>
	public Texture2D ShiedIcon1;
	public Texture2D ShiedIcon2;
	public Texture2D ShiedIcon3;
	public Texture2D ShiedIcon4;
	public Texture2D ShiedIcon5;
	public Texture2D ShiedIcon6;
	public Texture2D ShiedIcon7;
	public Texture2D ShiedIcon8;
	public Texture2D ShiedIcon9;
	public Texture2D ShiedIcon10;
	public Texture2D ShiedIcon11;
	public Font font;
	
	//SOUNDS
	public AudioClip r2Scream;	//crash
	public AudioClip r2Alarm;		//alarm
	
	//LETTERS
	public Transform YwingsDestroyedMsg;
	/// <summary>
	/// Message prefabs, each spawned at this object's position and rotation when its objective or
	/// group kill completes.
	/// </summary>
	public Transform YwingDestroyedMsg;
	public Transform SquadronDefeatedMsg;
	public Transform YwingsSavedMsg;
	public Transform TowersDestroyedMsg;
	
	//END OF LEVEL
	public static int elapsedTime;
	/// <summary>
	/// The totals collect the per-level counters each time they are folded in; Start resets only
	/// the per-level fields.
	/// </summary>
	public static int totalTies;
	public static int totalTurrets;
	public static int totalTime;
	 /// <summary>
	 /// Whole second at which timing began; it is moved to the current time whenever counters are
	 /// folded, so elapsedTime starts again from zero.
	 /// </summary>
	 private int startTime;
	public static int totalScore;
	
	//SCRIPT CONTROLS
 	public virtual void Awake () {
        // Truncated to whole seconds; an Awake at 3.7 gives a startTime of 3.
        startTime = (int)Time.time;
    }

    public virtual void Start () {
    //FOR USE WITH RESTART COMMAND
		ties = 0;
		// Resets the per-level counters only; lives, shield, the totals and gameOver keep their
		// values.
		turrets = 0;
	 	elapsedTime = 0;
		score = 0; 
		Ywings = 4;
		YwingTFS = 6;
		DTowers = 8;
		TfsCount = 16;			
    }
    
    public virtual void LateUpdate () {
    	// With startTime 3 and Time.time 10.2, elapsedTime is 7.
    	elapsedTime = (int)(Time.time-startTime);		
    }
    

    
 public static void AddScore (){
 		// Static, so any script can credit a kill without an instance: each call adds one TIE and
 		// 100 points.
 		SceneManager.ties += 1;

		SceneManager.score += 100;
		}

	

    public virtual void L3SubtractLife (){
    	// Life loss for the scene that uses scriptXwingTrench. On the last life the counters are
    	// added to the totals and saved; otherwise the shield refills.
    	SceneManager.lives -= 1;
   	

    	if(SceneManager.lives<=0){
    		
    		SceneManager.totalTies += ties;
    			SceneManager.totalTurrets += turrets;
    		SceneManager.totalTime += elapsedTime;
    		SceneManager.totalScore += score;
    		
    		SceneManager.gameOver = true;
    		// The int total is stored as a float, which GameOverScreen reads back under the same
    		// key.
    		PlayerPrefs.SetFloat("HIGHSCORE",totalScore);
		}
		else
    		SceneManager.shield = 200;

		// Runs whether or not the game just ended, so the X-wing is reset after every lost life;
		// it needs a Xwing-tagged object that carries scriptXwingTrench.
		GameObject XWING = GameObject.FindWithTag("Xwing");
		scriptXwingTrench X_Script = XWING.GetComponent<scriptXwingTrench>();
		X_Script.ResetXwing();    			
    }
    
    public virtual void L5SubtractLife (){
    	// Same steps as L3SubtractLife, except the reset goes to scriptXwingTrench2.
    	SceneManager.lives -= 1;

    	if(SceneManager.lives<=0){
    		
    		SceneManager.totalTies += ties;
    			SceneManager.totalTurrets += turrets;
    		SceneManager.totalTime += elapsedTime;
    		SceneManager.totalScore += score;
    		
    		SceneManager.gameOver = true;
    		PlayerPrefs.SetFloat("HIGHSCORE",totalScore);
		}
		else
    		SceneManager.shield = 200;

		GameObject XWING = GameObject.FindWithTag("Xwing");
		scriptXwingTrench2 X_Script = XWING.GetComponent<scriptXwingTrench2>();
		X_Script.ResetXwing();    			
    }
    
    
    
    public static void SubtractLife (){
    	// Static variant that resets scriptXwingOpen; unlike the hit methods below, it needs no
    	// instance, since it plays no sound.
    	SceneManager.lives -= 1;
   	

    	if(SceneManager.lives<=0){
    		
    		SceneManager.totalTies += ties;
    			SceneManager.totalTurrets += turrets;
    		SceneManager.totalTime += elapsedTime;
    		SceneManager.totalScore += score;
    		
    		SceneManager.gameOver = true;
    		PlayerPrefs.SetFloat("HIGHSCORE",totalScore);
		}
		else
    		SceneManager.shield = 200;

		GameObject XWING = GameObject.FindWithTag("Xwing");
		scriptXwingOpen X_Script = XWING.GetComponent<scriptXwingOpen>();
		X_Script.ResetXwing();    		
    		
    }

	//==================================================

    public virtual void TrenchCollisionShield (){
    
    // A collision costs 30. From 200 the shield goes 170, 140, 110, then 80 (alarm), 50, 20
    // (scream), and finally -10, which loses a life through L3SubtractLife.
    SceneManager.shield -= 30;
    
    if(SceneManager.shield <= 0){
      L3SubtractLife();
    } else if(SceneManager.shield == 80){
    if (r2Alarm)
      AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
      } else if(SceneManager.shield == 20){
      if (r2Scream)
      AudioSource.PlayClipAtPoint(r2Scream, transform.position);
       }
      }
	

      public virtual void CollisionShield (){
    
    // The same 30-point collision, but an empty shield goes through SubtractLife.
    SceneManager.shield -= 30;
    
    if(SceneManager.shield <= 0){
      SubtractLife();
    } else if(SceneManager.shield == 80){
    if (r2Alarm)
      AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
      } else if(SceneManager.shield == 20){
      if (r2Scream)
      AudioSource.PlayClipAtPoint(r2Scream, transform.position);
       }
      }
	

    public virtual void TrenchTieLaserHitShield (){
    	// Each TIE laser hit costs 10. Twelve hits from 200 reach 80, eighteen reach 20, and the
    	// twentieth reaches 0 and loses a life.
    	SceneManager.shield -= 10;
    	
    	if(SceneManager.shield <= 0){
    		L3SubtractLife();
    	} else if(SceneManager.shield == 80){
    	if (r2Alarm)
    		AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
    		} else if(SceneManager.shield == 20){
    		if (r2Scream)
    		AudioSource.PlayClipAtPoint(r2Scream, transform.position);
    		 }
    		}
    		
    public virtual void TrenchTieLaserHitShield2 (){
    	// The same 10-point hit, but the lost life goes through L5SubtractLife.
    	SceneManager.shield -= 10;
    	
    	if(SceneManager.shield <= 0){
    		L5SubtractLife();
    	} else if(SceneManager.shield == 80){
    	if (r2Alarm)
    		AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
    		} else if(SceneManager.shield == 20){
    		if (r2Scream)
    		AudioSource.PlayClipAtPoint(r2Scream, transform.position);
    		 }
    		}
    		

    
    
   public virtual void LaserHitShield (){
    	// A 10-point hit whose emptied shield goes through SubtractLife.
    	SceneManager.shield -= 10;
    	
    	if(SceneManager.shield <= 0){
    		SubtractLife();
    	} else if(SceneManager.shield == 80){
    	if (r2Alarm)
    		AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
    		} else if(SceneManager.shield == 20){
    		if (r2Scream)
    		AudioSource.PlayClipAtPoint(r2Scream, transform.position);
    		 }
    		}
    
    		public virtual void TrenchLaserHitShield (){
    	// Each hit costs 20. Six hits from 200 reach 80, nine reach 20, and the tenth reaches 0
    	// and calls L3SubtractLife.
    	SceneManager.shield -= 20;
    	
    	if(SceneManager.shield <= 0){
    		L3SubtractLife();
    	} else if(SceneManager.shield == 80){
    	if (r2Alarm)
    		AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
    		} else if(SceneManager.shield == 20){
    		if (r2Scream)
    		AudioSource.PlayClipAtPoint(r2Scream, transform.position);
    		 }
    		}
    		
    		public virtual void TrenchLaserHitShield2 (){
    	// A 20-point hit whose lost life goes through L5SubtractLife.
    	SceneManager.shield -= 20;
    	
    	if(SceneManager.shield <= 0){
    		L5SubtractLife();
    	} else if(SceneManager.shield == 80){
    	if (r2Alarm)
    		AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
    		} else if(SceneManager.shield == 20){
    		if (r2Scream)
    		AudioSource.PlayClipAtPoint(r2Scream, transform.position);
    		 }
    		}

    public virtual void TLaserHitShield (){
    	// A 20-point hit whose lost life goes through SubtractLife.
    	SceneManager.shield -= 20;
    	
    	if(SceneManager.shield <= 0){

    		SubtractLife();
    	} else if(SceneManager.shield == 80){
    	if (r2Alarm)
    		AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
    		} else if(SceneManager.shield == 20){
    		if (r2Scream)
    		AudioSource.PlayClipAtPoint(r2Scream, transform.position);
    		 }
    		}

//=========================================================
    
public virtual void CountDown(){

// Adds one to the shared gameTime per call, so the unit of gameTime is set by how often this is
// invoked.
SceneManager.gameTime+=1;		}
 
		
   public virtual void YwingKilled(){
   // Counts the four Y-wings down. At zero, with a life left, it shows the group message and
   // restarts the count at 4; otherwise it shows the single-loss message and leaves the count as
   // it is.
   Ywings--;
   if(Ywings<=0 && lives >= 1){
	Instantiate(YwingsDestroyedMsg, transform.position, transform.rotation);			
   
   	Ywings = 4;
   	
   }else{
  Instantiate(YwingDestroyedMsg, transform.position, transform.rotation);			
  }
   	}
   	
   	public virtual void YwingTFKilled(){
   YwingTFS--;
   // Each time it reaches zero the level counters move into the totals, starting again from zero so
   // no later fold adds them twice, and the count restarts at 6.
   if(YwingTFS<=0){
	Instantiate(YwingsSavedMsg, transform.position, transform.rotation);			
   		totalTies += ties;
   			totalTurrets += turrets;
   		totalTime += elapsedTime;
   		totalScore += score;
   		ties = turrets = score = elapsedTime = 0;
   		// Moving startTime makes the next LateUpdate measure elapsedTime from now, so the time
   		// just folded is not counted twice.
   		startTime = (int)Time.time;
   	
   	YwingTFS = 6;
   	}
   }
   		
   public virtual void TFKilled(){
   // Sixteen TIE fighters make a squadron. At zero, the counters are folded and cleared as in
   // YwingTFKilled, and the count restarts at 16.
   TfsCount--;
   if(TfsCount<=0){
   	Instantiate(SquadronDefeatedMsg, transform.position, transform.rotation);			

   		totalTies += ties;
   			totalTurrets += turrets;
   		totalTime += elapsedTime;
   		totalScore += score;
   		ties = turrets = score = elapsedTime = 0;
   		startTime = (int)Time.time;
   	
   	TfsCount = 16;
   	}
   }
	public virtual void DTowerKilled(){
  	 DTowers--;
   	// The 10000 points are added before the zero check, so the last tower's bonus is included in
   	// the fold; a full set of eight adds 80000 to the totals.
   	score += 10000;
   if(DTowers<=0){
   	Instantiate(TowersDestroyedMsg, transform.position, transform.rotation);			
   		totalTies += ties;
   			totalTurrets += turrets;
   		totalTime += elapsedTime;
   		totalScore += score;
   		ties = turrets = score = elapsedTime = 0;
   		startTime = (int)Time.time;
   		DTowers = 8;
   	}
   }
public virtual void Win() {
	// Adds the counters to the totals without clearing them, then loads Level5Ending. The method
	// keeps running after the LoadLevel call, so HIGHSCORE is still written.
	totalTies += ties;
		totalTurrets += turrets;
	totalTime += elapsedTime;
	totalScore += score;
	
  	 Application.LoadLevel("Level5Ending");
  	 PlayerPrefs.SetFloat("HIGHSCORE",totalScore);
  	 }
//====================================

//GUI RELATED FUNCTION
public virtual void OnGUI(){
//BARS
if(shield >= 200)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon1);
else if (shield >=180)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon2);
else if(shield >=160)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon3);
else if(shield >=140)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon4);
else if(shield >=120)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon5);
else if(shield >=100)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon6);
else if(shield >=80)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon7);
else if(shield >=60)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon8);
else if(shield >=40)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon9);
else if(shield >=20)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon10);
else if(shield <=20)
GUI.DrawTexture(new Rect(10,10,112,112), ShiedIcon11);


// The font and white colour are set after the icon is drawn, so in this method they apply to the
// lives label at 58,48, which sits over the icon area.
GUI.skin.font = font;		
GUI.color = Color.white;
//DISPLAY LIVES
GUI.Label(new Rect(48+10,38+10,45,45), string.Empty + lives);
}
}
