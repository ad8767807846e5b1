/*
 * Switches the respawn chance of five trench bars, and zeroes one for a turret, by writing reset
 * fields through GetComponent lookups on assigned objects. Start calls StopTrenchBars, so the bars
 * begin with reset 0 and, once past z minus 36, stay out of play until StartTrenchBars restores
 * 0.05. Objects 1, 2 and 5 must carry scriptTrenchBarForward, and 3 and 4 scriptTrenchBarBack, or
 * the write through the null result throws.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptTrenchBarControl : MonoBehaviour
{
    public GameObject TurretObject;
    public GameObject TrenchObject1;
    public GameObject TrenchObject2;
    public GameObject TrenchObject3;
    public GameObject TrenchObject4;
    public GameObject TrenchObject5;

    public scriptTrenchBarControl() {}

    public virtual void Start()
    {
        this.StopTrenchBars();
    }

    public virtual void StopTurrets()
    {
        // Writes 0 to the reset field of the scriptDSTurretTrench on TurretObject; nothing in this
        // class sets it back.
        scriptDSTurretTrench turret = (scriptDSTurretTrench)this.TurretObject.GetComponent(typeof(scriptDSTurretTrench));
        turret.reset = 0;
    }

    public virtual void StopTrenchBars()
    {
        // With reset 0, a bar past z minus 36 respawns only if the 0 to 10 roll is exactly 0, so
        // it effectively stays out of play.
        scriptTrenchBarForward forward = (scriptTrenchBarForward)this.TrenchObject1.GetComponent(typeof(scriptTrenchBarForward));
        forward.reset = 0;
        scriptTrenchBarForward forward2 = (scriptTrenchBarForward)this.TrenchObject2.GetComponent(typeof(scriptTrenchBarForward));
        forward2.reset = 0;
        scriptTrenchBarBack back = (scriptTrenchBarBack)this.TrenchObject3.GetComponent(typeof(scriptTrenchBarBack));
        back.reset = 0;
        scriptTrenchBarBack back2 = (scriptTrenchBarBack)this.TrenchObject4.GetComponent(typeof(scriptTrenchBarBack));
        back2.reset = 0;
        scriptTrenchBarForward forward3 = (scriptTrenchBarForward)this.TrenchObject5.GetComponent(typeof(scriptTrenchBarForward));
        forward3.reset = 0;
    }

    public virtual void StartTrenchBars()
    {
        // 0.05 matches the bars' constructor default, restoring about a 0.5 percent respawn chance
        // per frame once a bar is off the end.
        scriptTrenchBarForward forward = (scriptTrenchBarForward)this.TrenchObject1.GetComponent(typeof(scriptTrenchBarForward));
        forward.reset = 0.05f;
        scriptTrenchBarForward forward2 = (scriptTrenchBarForward)this.TrenchObject2.GetComponent(typeof(scriptTrenchBarForward));
        forward2.reset = 0.05f;
        scriptTrenchBarBack back = (scriptTrenchBarBack)this.TrenchObject3.GetComponent(typeof(scriptTrenchBarBack));
        back.reset = 0.05f;
        scriptTrenchBarBack back2 = (scriptTrenchBarBack)this.TrenchObject4.GetComponent(typeof(scriptTrenchBarBack));
        back2.reset = 0.05f;
        scriptTrenchBarForward forward3 = (scriptTrenchBarForward)this.TrenchObject5.GetComponent(typeof(scriptTrenchBarForward));
        forward3.reset = 0.05f;
    }

    public virtual void Main() {}
}
