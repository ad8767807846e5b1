/*
 * Timed scene beat: after one second it plays MFalconByAudio, a second later LetsBlowThis, and
 * seven seconds after that it spawns ExhaustPort at the socket and destroys its own object.
 */
using UnityEngine;
using System.Collections;

public class scriptTrenchMFalcon : MonoBehaviour {

	public AudioClip LetsBlowThis;
	public AudioClip MFalconByAudio;

	public Transform ExhaustPortSocket;
	public Transform ExhaustPort;


	public IEnumerator Start (){
	
	yield return new WaitForSeconds (1);

	AudioSource.PlayClipAtPoint (MFalconByAudio, transform.position);

	yield return new WaitForSeconds (1);

	AudioSource.PlayClipAtPoint (LetsBlowThis, transform.position);
	
		yield return new WaitForSeconds (7);
	
		Instantiate (ExhaustPort, ExhaustPortSocket.position, ExhaustPortSocket.rotation);
	
		Destroy (this.gameObject); 

	}


}
