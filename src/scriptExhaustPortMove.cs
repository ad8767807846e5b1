/*
 * Exhaust port that slides backward at 20 units a second only while scriptXwingTrench.playerAlive
 * is true. Once past z -36, a random roll sends it back to z 80.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptExhaustPortMove : UnityEngine.MonoBehaviour {
    public bool playerAlive = true;
    
    public void Start (){
    }
    
    public void Update (){
        var xwingObject = GameObject.FindWithTag("Xwing");
        var xwing = (scriptXwingTrench)xwingObject.GetComponent(typeof(scriptXwingTrench));
        playerAlive = scriptXwingTrench.playerAlive;
        if (playerAlive) {
            transform.Translate(Vector3.back * Time.deltaTime * 20);
            if (transform.position.z <= -36) ResetTrenchTurret();
        }
    }
    
    public void ResetTrenchTurret (){
        // A roll from 0 to 10 at most 0.02 is a 0.2% chance per frame.
        if (UnityEngine.Random.Range(0f, 10f) <= 0.02f) {
            var position = transform.position;
            position.z = 80.0f;
            transform.position = position;
        }
    }
    
    public void Main (){
    }
}
