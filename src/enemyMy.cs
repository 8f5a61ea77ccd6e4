/*
 * Turns toward the player within 30 units and spawns a bullet at the spawn point every frame while
 * within 20.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class enemyMy : MonoBehaviour
{
    public Transform spawnPoint;
    public Transform bullet;
    public Transform player;
    public RaycastHit hit = new RaycastHit();

    public enemyMy()
    {
    }

    public virtual void Update()
    {
        var dist = Vector3.Distance(transform.position, player.position);
        if (dist < 30) transform.LookAt(player.transform);
        // There is no cooldown, so the spawn rate follows the frame rate.
        if (dist <= 20)
            Instantiate(bullet, spawnPoint.position, spawnPoint.rotation);
    }

    public virtual void Main()
    {
    }
}
