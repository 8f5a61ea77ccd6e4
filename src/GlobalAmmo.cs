/*
 * Copies the static ammo count, which other scripts change, into an instance field each frame and
 * shows it as text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

[Serializable]
public class GlobalAmmo : MonoBehaviour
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
