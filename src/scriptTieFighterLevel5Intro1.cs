/*
 * Moves the object forward at 12.5 units per second. The coroutine Start runs alongside Update,
 * and 11.25 seconds after start it loads the Level5 scene.
 */
using System;
using System.Collections;

[Serializable]
public class scriptTieFighterLevel5Intro1 : UnityEngine.MonoBehaviour
{
    public scriptTieFighterLevel5Intro1() {}

    public virtual IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(11.25f);
        UnityEngine.Application.LoadLevel("Level5");
    }

    public virtual void Update()
    {
        this.transform.Translate(0, 0, (12.5f * UnityEngine.Time.deltaTime));
    }

    public virtual void Main() {}
}
