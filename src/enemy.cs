/*
 * Holds health that DeductPoints lowers, destroying the object once it reaches zero or below.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class enemy : MonoBehaviour
{
    public int EnemyHealth;

    public enemy()
    {
        EnemyHealth = 10;
    }

    public virtual void DeductPoints(int DamageAmount)
    {
        // Default 10 health falls to 0 after two 5-point hits.
        EnemyHealth -= DamageAmount;
    }

    public virtual void Update()
    {
        if (EnemyHealth <= 0)
            Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
