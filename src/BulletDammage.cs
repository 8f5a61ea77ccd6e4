using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class BulletDammage : MonoBehaviour
{
    public int Dammage;

    public BulletDammage()
    {
        Dammage = 100;
    }

    public virtual void OnCollisionEnter(Collision info)
    {
        // The receiver on the hit object gets the damage value; with DontRequireReceiver, objects
        // without a DeductPoints method are silently skipped.
        info.transform.SendMessage("DeductPoints", Dammage, SendMessageOptions.DontRequireReceiver);
    }

    public virtual void Main()
    {
    }
}
