// The start does the host's part: builds the scene of the scripts and runs its frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Shared by Build and Step, so Build must run before any Step or these are still null.
    /// </summary>
    static GameObject player, turret;
    static Text display;
    static enemy foe;

    public static void Build()
    {
        // A fresh scene is installed before any object is made, because the GameObject constructor
        // adds each new object to Scene.current; calling Build again leaves the old objects behind
        // in the discarded scene.
        Scene.current = new Scene();
        player = new GameObject("player");
        player.AddComponent<Collider>();
        player.AddComponent<AudioSource>();
        player.AddComponent<Animation>();
        player.AddComponent<damage>();
        player.AddComponent<shot>();
        display = new GameObject("ammo display").AddComponent<Text>();
        player.AddComponent<GlobalAmmo>().AmmoDisplay = display.gameObject;
        var bullet = new GameObject("bullet");
        bullet.AddComponent<Collider>().radius = 0.1f;
        bullet.AddComponent<BulletDammage>();
        // The bullet template stays inactive, so it gets no Update and takes part in no
        // collisions, and Count skips it; only copies made from it are counted in the status line.
        bullet.SetActive(false);
        player.AddComponent<PrefabShooting>().theBullet = bullet.AddComponent<Rigidbody>();
        foe = new GameObject("enemy").AddComponent<enemy>();
        foe.transform.position = new Vector3(0, 0, 10);
        foe.gameObject.AddComponent<Collider>();
        var pickup = new GameObject("ammo pickup");
        pickup.transform.position = new Vector3(5, 0, 0);
        pickup.AddComponent<Collider>().isTrigger = true;
        pickup.AddComponent<ammopick>();
        turret = new GameObject("turret");
        turret.transform.position = new Vector3(-40, 0, 0);
        var shell = new GameObject("shell");
        shell.AddComponent<bulletScript>();
        shell.SetActive(false);
        // The turret spawns copies of the inactive shell at its own position and turns toward the
        // player's transform.
        var aim = turret.AddComponent<enemyMy>();
        aim.player = player.transform;
        aim.spawnPoint = turret.transform;
        aim.bullet = shell.transform;
    }

    public static string Step(string line)
    {
        if (line.StartsWith("to "))
        {
            // A line such as "to 0 0 -5.5" yields the floats 0, 0 and -5.5 after "to" is skipped;
            // fewer than three numbers makes the index throw.
            var p = line.Split(' ').Skip(1).Select(float.Parse).ToArray();
            player.transform.position = new Vector3(p[0], p[1], p[2]);
        }
        else
            Input.pressed = line;
        Scene.current.Frame();
        // The turret's forward axis after rotation, printed as x and z: unrotated it reads
        // 0.00,1.00, and aimed along +x it reads 1.00,0.00.
        var facing = turret.transform.TransformDirection(Vector3.forward);
        // "(gone)" appears once the enemy's object has been removed from the scene list, which
        // happens in the frame its Destroy time is reached.
        return $"t={Scene.current.time} ammo={display.text} enemy={foe.EnemyHealth}" + (Scene.current.objects.Contains(foe.gameObject) ? "" : " (gone)")
            + $" bullets={Count("bullet")} shells={Count("shell")} turret={facing.x:F2},{facing.z:F2}";
    }

    static int Count(string name) => Scene.current.objects.Count(o => o.name == name && o.active);

    public static void Main()
    {
        Build();
        // One frame runs per input line until input ends, and each frame prints one status line.
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(Step(line));
    }
}
