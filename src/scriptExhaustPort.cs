/*
 * Timed sequence run once the port appears. After one second it plays the ObiWan clip, sets
 * ProtonTorp on the ship tagged Xwing and spawns PortDist at its socket. After another second it
 * calls Destroy on the scriptM5Music tagged M5Music and spawns the alert and music prefabs.
 */
using System.Collections;
using UnityEngine;

[ System.Serializable  ]
public class scriptExhaustPort : UnityEngine.MonoBehaviour {
    public AudioClip ObiWan;
    public GameObject XwingObject;
    public Transform ProtonTorpAlert;
    public Transform ObiWanMusic;
    public Transform PortDist;
    public Transform PortDistSocket;
    
    public IEnumerator  Start (){
        yield return new WaitForSeconds(1);
        AudioSource.PlayClipAtPoint(ObiWan, transform.position);
        // Both tagged objects must exist when reached, since FindWithTag then returns null and the
        // cast GetComponent call would throw.
        var XwingObject = GameObject.FindWithTag("Xwing");
        var Xwing = (scriptXwingTrench)XwingObject.GetComponent(typeof(scriptXwingTrench));
        Xwing.ProtonTorp = true;
        Instantiate(PortDist, PortDistSocket.position, PortDistSocket.rotation);
        yield return new WaitForSeconds(1);
        var M5MusicObject = GameObject.FindWithTag("M5Music");
        var Music = (scriptM5Music)M5MusicObject.GetComponent(typeof(scriptM5Music));
        Music.Destroy();
        Instantiate(ProtonTorpAlert, transform.position, transform.rotation);
        Instantiate(ObiWanMusic, transform.position, transform.rotation);
    }
    
    public void Main (){
    }
}
