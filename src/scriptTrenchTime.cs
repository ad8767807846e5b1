/*
 * Level timer: it counts TrenchTime down once per second and, at zero, silences the turret, halts
 * the five trench bars and spawns the end-of-level message. StartTrenchBars and StopTrenchBars
 * switch the bars by writing their reset value, 0.05 to run and 0 to stop.
 */
using UnityEngine;

public class scriptTrenchTime : MonoBehaviour {
	
	public float TrenchTime = 240;
	
	public Transform Level4EndMsg;
	
	public GameObject TurretObject;
	public GameObject TrenchObject1;
	public GameObject TrenchObject2;
	public GameObject TrenchObject3;
	public GameObject TrenchObject4;
	public GameObject TrenchObject5;
	
	public void Start ()
	
	{

		// The first tick comes one second after Start and then every second, so with 240 the end
		// arrives after 240 ticks, about four minutes.
		InvokeRepeating("CountDown", 1, 1);
	
	
		}
		
		public void CountDown  () {
		
		if((TrenchTime -= 1) == 0)
			 {
				CancelInvoke("CountDown");
				
				
		scriptTrenchTurboLaser TurboLaserSendOne = (scriptTrenchTurboLaser)TurretObject.GetComponent( typeof(scriptTrenchTurboLaser) );
		// Shoot is a per-frame percent threshold in scriptTrenchTurboLaser, so 0 leaves firing
		// only on a roll of exactly 0.
		TurboLaserSendOne.Shoot = 0;
		
				StopTrenchBars();
		
				Instantiate(Level4EndMsg, transform.position, transform.rotation);
			}
		}
		
		
		public void StopTrenchBars  () {
		
		// Objects 1, 2 and 5 must carry scriptTrenchBarForward and objects 3 and 4
		// scriptTrenchBarBack; a missing component makes the cast null and the assignment throws.
		scriptTrenchBarForward TrenchBarStop = (scriptTrenchBarForward)TrenchObject1.GetComponent( typeof(scriptTrenchBarForward) );
		TrenchBarStop.reset = 0;
		
		
		scriptTrenchBarForward TrenchBarStopTwo = (scriptTrenchBarForward)TrenchObject2.GetComponent( typeof(scriptTrenchBarForward) );
		TrenchBarStopTwo.reset = 0;
		
		
		scriptTrenchBarBack TrenchBarStopThree = (scriptTrenchBarBack)TrenchObject3.GetComponent( typeof(scriptTrenchBarBack) );
		TrenchBarStopThree.reset = 0;
		
		
		scriptTrenchBarBack TrenchBarStopFour = (scriptTrenchBarBack)TrenchObject4.GetComponent( typeof(scriptTrenchBarBack) );
		TrenchBarStopFour.reset = 0;
		
		
		scriptTrenchBarForward TrenchBarStopFive = (scriptTrenchBarForward)TrenchObject5.GetComponent( typeof(scriptTrenchBarForward) );
		TrenchBarStopFive.reset = 0;
		
		}
		
		
		public void StartTrenchBars  () {
		
		scriptTrenchBarForward TrenchBarStop = (scriptTrenchBarForward)TrenchObject1.GetComponent( typeof(scriptTrenchBarForward) );
		TrenchBarStop.reset = 0.05f;
		
		
		scriptTrenchBarForward TrenchBarStopTwo = (scriptTrenchBarForward)TrenchObject2.GetComponent( typeof(scriptTrenchBarForward) );
		TrenchBarStopTwo.reset = 0.05f;
		
		
		scriptTrenchBarBack TrenchBarStopThree = (scriptTrenchBarBack)TrenchObject3.GetComponent( typeof(scriptTrenchBarBack) );
		TrenchBarStopThree.reset = 0.05f;
		
		
		scriptTrenchBarBack TrenchBarStopFour = (scriptTrenchBarBack)TrenchObject4.GetComponent( typeof(scriptTrenchBarBack) );
		TrenchBarStopFour.reset = 0.05f;
		
		
		scriptTrenchBarForward TrenchBarStopFive = (scriptTrenchBarForward)TrenchObject5.GetComponent( typeof(scriptTrenchBarForward) );
		TrenchBarStopFive.reset = 0.05f;
		
		
		}



}
