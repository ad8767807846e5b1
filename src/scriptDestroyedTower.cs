/*
 * When the wrecked tower starts, spawns the explosion prefab at the first socket with its rotation
 * and plays the explosion sound at that point.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptDestroyedTower : UnityEngine.MonoBehaviour {
    public Transform explosion;
    public Transform explosionSocket1;
    public Transform explosionSocket2;
    public Transform explosionSocket3;
    public Transform explosionSocket4;
    public Transform explosionSocket5;
    public AudioClip ExplosionAudio;
    
    
    public void Start (){
        Instantiate(explosion, explosionSocket1.position, explosionSocket1.rotation);
        AudioSource.PlayClipAtPoint(ExplosionAudio, explosionSocket1.position);
    }
    
    public void Main (){
    }
}
