/*
 * Feeds lines to Program.Step and checks the status text it returns, covering hitscan damage,
 * spending ammo, the pickup, the flying bullet, and the turret with its shells. Each test rebuilds
 * the scene first, and sets GlobalAmmo.CurrentAmmo directly where the result depends on it.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scene is static: the tests stay in one class, so that they don't run at once.
public class GameTests
{
    /// <summary>
    /// Runs n frames with empty input and returns only the last status line; n must be at least 1,
    /// or indexing with [^1] throws.
    /// </summary>
    static string Frames(int n) => Enumerable.Repeat("", n).Select(Program.Step).ToArray()[^1];

    /// <summary>
    /// First active object with that name; throws when there is none.
    /// </summary>
    static GameObject Find(string name) => Scene.current.objects.First(o => o.name == name && o.active);

    [Fact]
    public void HitscanDamagesUnder15AndKills()
    {
        Program.Build();
        GlobalAmmo.CurrentAmmo = 3;
        Program.Step("to 0 0 -5.5");
        Assert.Contains("enemy=10 ", Program.Step("Fire1"));
        Program.Step("to 0 0 0");
        Assert.Contains("enemy=5 ", Program.Step("Fire1"));
        Assert.Contains("enemy=0 (gone)", Program.Step("Fire1"));
    }

    [Fact]
    public void ShotPlaysAndSpendsOnlyWithAmmo()
    {
        Program.Build();
        var output = new StringWriter();
        // Captures console output, so the lines printed by the stub's sound and animation classes
        // can be compared; the second compare shows that a shot without ammo prints nothing.
        Console.SetOut(output);
        GlobalAmmo.CurrentAmmo = 1;
        Assert.Contains("ammo=0 ", Program.Step("Fire1"));
        var played = "player: sound played\nplayer: animation rifle own played\n";
        Assert.Equal(played, output.ToString());
        Assert.Contains("ammo=0 enemy=5 ", Program.Step("Fire1"));
        Assert.Equal(played, output.ToString());
    }

    [Fact]
    public void PickupAddsTenOnlyOnce()
    {
        Program.Build();
        GlobalAmmo.CurrentAmmo = 0;
        Program.Step("to 5 0 0");
        Assert.Contains("ammo=10 ", Program.Step(""));
        Program.Step("to 0 0 0");
        Program.Step("to 5 0 0");
        Assert.Contains("ammo=10 ", Program.Step(""));
        Assert.DoesNotContain(Scene.current.objects, o => o.name == "ammo pickup" && o.active);
    }

    [Fact]
    public void BulletFliesHitsAndExpires()
    {
        Program.Build();
        Program.Step("mouse 0");
        // The shot frame plus 49 more makes 50 frames, one second of scene time at 0.02 s each.
        Assert.Contains("(gone)", Frames(49));
        Assert.True(Vector3.Distance(Find("bullet").transform.position, new Vector3(0, 0, 20)) < 0.01f);
        // After 150 frames (3.00 s) the bullet is still counted, and it is gone after the 151st.
        Assert.Contains("bullets=1 ", Frames(100));
        Assert.Contains("bullets=0 ", Frames(1));
    }

    [Fact]
    public void TurretAimsThenFiresShellsThatExpire()
    {
        Program.Build();
        // The turret stands at x = -40 and the player at x = -15, so facing 1.00,0.00 means it is
        // turned straight along +x.
        Assert.EndsWith("shells=0 turret=1.00,0.00", Program.Step("to -15 0 0"));
        Assert.Contains("shells=1 ", Program.Step("to -25 0 0"));
        Assert.Contains("shells=2 ", Program.Step(""));
        Program.Step("to 0 0 0");
        Assert.Equal(-39.8f, Find("shell").transform.position.x, 0.001f);
        // The two shells were fired on consecutive frames, so they expire one frame apart.
        Assert.Contains("shells=2 ", Frames(47));
        Assert.Contains("shells=1 ", Frames(1));
        Assert.Contains("shells=0 ", Frames(1));
    }
}
