/*
 * Moves this ship forward each frame and lowers its shield when lasers or an Xwing touch it. When
 * the shield reaches zero, Destroy swaps in an exploded model and reports the kill. Awake caches
 * the transform that every other method uses. Start gathers the child renderers, which Destroy
 * later hides through RendKiller. Clearing YwingAlive stops both movement and damage, and tells a
 * linked TIE fighter script and the SceneManager.
 */
using UnityEngine;

public class scriptLevel3Ywing : MonoBehaviour
{
	public	int			shield = 200;
	public	Transform	ExplodedYwing;
	public	Transform	damageFX;
	public	AudioClip	damageFXAudio;
	public	bool		YwingAlive = true;			
	public	Component[] rendz;
	public	bool		rendOnOff = true;
	public	Light		engineGlow1;
	public	Light 		engineGlow2;
	public	GameObject	managerObject;
	private	Transform	YwingTransform;
	public	GameObject	TFighterObject;


	public void Awake ()
	{
		YwingTransform = transform;
	}
	
	public void Start()
	{
		Light engineGlow1 = GameObject.Find("EngineFlare1").light;
		Light engineGlow2 = GameObject.Find("EngineFlare2").light;
		
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
	}

	public void Update ()
	{
		// A time scale of zero or less means the game is paused, so the ship does not move.
		if (Time.timeScale <= 0)
			return;
		if (YwingAlive)
			YwingTransform.Translate(Vector3.forward * 16.75f * Time.deltaTime); 
	}
	public void OnTriggerEnter (Collider other) {
		if(YwingAlive == true){
			if (other.gameObject.tag == "GreenLaser"){
				// Laser damage only counts when damageFX is assigned. At 10 per hit, the starting
				// shield of 200 lasts 20 hits.
				if (damageFX){
					Instantiate(damageFX, YwingTransform.position, YwingTransform.rotation);
					AudioSource.PlayClipAtPoint( damageFXAudio, YwingTransform.position );
					shield = shield -10;
					if (shield <= 0){ 
						Destroy();
					}
				}
			}

            if (other.gameObject.tag == "RedLasers")
            {
                if (damageFX)
                {
                    Instantiate(damageFX, YwingTransform.position, YwingTransform.rotation);
                    AudioSource.PlayClipAtPoint(damageFXAudio, YwingTransform.position);
                    shield = shield - 10;
                    if (shield <= 0)
                    {
                        Destroy();
                    }
                }
            }


			if (other.gameObject.tag == "Xwing"){
				// Collision damage is applied whether or not damageFX is set. From 200, six hits
				// leave 20, and the seventh drops the shield to -10 and destroys the ship.
				shield = shield -30;
				if (shield <= 0) Destroy();

				if (damageFX){
					Instantiate(damageFX, YwingTransform.position, YwingTransform.rotation);
					AudioSource.PlayClipAtPoint( damageFXAudio, YwingTransform.position );
				}
			}

		}
	}


	public void Destroy () {
		Instantiate (ExplodedYwing, YwingTransform.position, YwingTransform.rotation);
		engineGlow1.enabled = !engineGlow1.enabled;
		engineGlow2.enabled = !engineGlow2.enabled;
		// Setting the flag to true first means RendKiller's toggle turns it to false, which hides
		// every renderer.
		rendOnOff = true;
		RendKiller();
		// Once this is cleared, Update stops moving the ship and OnTriggerEnter ignores later
		// hits, so collisions cannot destroy it twice.
		YwingAlive = false;
		audio.mute = true;
		
		if (TFighterObject){
			scriptTiefighterYwing script = TFighterObject.GetComponent(typeof(scriptTiefighterYwing)) as scriptTiefighterYwing;
			script.YwingAlive = false;
		}
		

		gameObject.tag = "DeadYwing";

		// score
		SceneManager script2 = managerObject.GetComponent(typeof(SceneManager)) as SceneManager;
		script2.YwingKilled();
	}

	public void RendKiller()
	{
		// Flips the shared flag and applies the new value to every renderer cached in Start.
		rendOnOff = !rendOnOff;
		foreach (Renderer rend in rendz)
		{
			rend.enabled = rendOnOff;
		}
	}
}
