/*
 * Fires a rigidbody prefab forward from this object on each left click, removing each copy after
 * three seconds.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class PrefabShooting : MonoBehaviour
{
    public Rigidbody theBullet;
    public int Speed;

    public PrefabShooting()
    {
        Speed = 20;
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            var clone = Object.Instantiate(theBullet, transform.position, transform.rotation);
            // Local forward times Speed, in world space; the default 20 gives 20 units per second.
            clone.velocity = transform.TransformDirection(new Vector3(0, 0, Speed));
            Object.Destroy(clone.gameObject, 3);
        }
    }

    public virtual void Main()
    {
    }
}
