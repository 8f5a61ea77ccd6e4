/*
 * Any collider entering this trigger adds ten to the shared ammo count, then deactivates the
 * pickup.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class ammopick : MonoBehaviour
{
    public ammopick()
    {
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        GlobalAmmo.CurrentAmmo += 10;
        gameObject.SetActive(false);
    }

    public virtual void Main()
    {
    }
}
