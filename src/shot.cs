/*
 * On Fire1 with ammo left, plays this object's sound and rifle animation and spends one unit of
 * the shared ammo count.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class shot : MonoBehaviour
{
    public shot()
    {
    }

    public virtual void Update()
    {
        if (Input.GetButtonDown("Fire1") && GlobalAmmo.CurrentAmmo > 0)
        {
            GetComponent<AudioSource>().Play();
            GetComponent<Animation>().Play("rifle own");
            GlobalAmmo.CurrentAmmo -= 1;
        }
    }

    public virtual void Main()
    {
    }
}
