/*
 * Pushes a torpedo forward along its own axis and plays its launch sound once at spawn. When it
 * enters a trigger tagged ExhaustPortBlow, it calls Win on the scene manager and removes itself.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptProtonTorpedo : MonoBehaviour
{
    public float redlaserSpeed;
    public float redlaserAliveTime;
    public GameObject managerObject;
    public AudioClip ProtonTorpedoAudio;

    public scriptProtonTorpedo()
    {
        this.redlaserSpeed = 10f;
        this.redlaserAliveTime = 6f;
    }

    public virtual void Start()
    {
        AudioSource.PlayClipAtPoint(this.ProtonTorpedoAudio, this.transform.position);
    }

    public virtual void Update()
    {
        // Speed is the field times 5, so the default 10 moves 50 units per second.
        this.transform.Translate(0, 0, (this.redlaserSpeed * Time.deltaTime) * 5f);
        UnityEngine.Object.Destroy(this.gameObject, this.redlaserAliveTime);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "ExhaustPortBlow")
        {
            // managerObject must be assigned and must carry a SceneManager component for the Win
            // call to run.
            SceneManager manager = (SceneManager)this.managerObject.GetComponent(typeof(SceneManager));
            manager.Win();
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main() {}
}
