/*
 * Same mirroring as GlobalAmmo, but reads its own static count, separate from
 * GlobalAmmo.CurrentAmmo used by pickups and firing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[Serializable]
public class ammo : MonoBehaviour
{
    [NonSerialized]
    public static int CurrentAmmo;
    public int InternalAmmo;
    public GameObject AmmoDisplay;

    public virtual void Update()
    {
        // Equalize local and global vars
        InternalAmmo = CurrentAmmo;
        AmmoDisplay.GetComponent<Text>().text = string.Empty + InternalAmmo;
    }

    public virtual void Main()
    {
    }
}
