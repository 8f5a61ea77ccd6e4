/*
 * Applies hitscan damage: on Fire1 with ammo left, casts a ray forward and sends DeductPoints to
 * whatever it hits within range.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class damage : MonoBehaviour
{
    public int DamageAmount;
    public float TargetDistance;
    public float AllowedRange;

    public damage()
    {
        DamageAmount = 5;
        AllowedRange = 15;
    }

    public virtual void Update()
    {
        // Only checks ammo here; the shared count is reduced by shot, which reacts to the same
        // button.
        if (Input.GetButtonDown("Fire1") && GlobalAmmo.CurrentAmmo > 0)
        {
            RaycastHit shot = new RaycastHit();
            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out shot))
            {
                TargetDistance = shot.distance;
                // Hits at or beyond AllowedRange are ignored, so with the default only targets
                // closer than 15 units take damage.
                if (TargetDistance < AllowedRange)
                    shot.transform.SendMessage("DeductPoints", DamageAmount, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public virtual void Main()
    {
    }
}
