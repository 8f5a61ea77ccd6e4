/*
 * Moves its object forward each frame and destroys it after a frame count.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class bulletScript : MonoBehaviour
{
    public int timeIn;

    public bulletScript()
    {
        timeIn = 50;
    }

    public virtual void Update()
    {
        // With the default 50, it travels 5 units over 50 frames.
        timeIn--;
        transform.Translate(new Vector3(0, 0, 0.1f));
        if (timeIn <= 0)
            Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
