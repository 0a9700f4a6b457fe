/*
 * Checks steering, thruster tilt and thruster effect by feeding input lines through Program.Frame
 * into the two-player scene, then reading back velocities, tilt angles and child scales. xUnit
 * builds a new instance for each test, so each test gets a fresh scene.
 */
using UnityEngine;
using Xunit;

// One class, so that no two tests share the engine's static input and coroutines at once.
public class PlayerMovementTests
{
    PlayerMovement[] players = Program.Scene();

    float Tilt(int player) => players[player].thrusters.transform.localEulerAngles.x;

    [Fact]
    public void SteeringFollowsEachPlayersOwnAxes()
    {
        Program.Frame("Horizontal1=1 Vertical1=-0.5", players);
        Assert.Equal(new Vector3(10, -5), players[0].GetComponent<Rigidbody>().velocity);
        Assert.Equal(new Vector3(0, 0), players[1].GetComponent<Rigidbody>().velocity);
        Program.Frame("Horizontal2=-1 Vertical2=1", players);
        Assert.Equal(new Vector3(-10, 10), players[1].GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void ThrusterTiltIsHeldWithin45Degrees()
    {
        // Each Vertical1=1 frame tilts by -15 degrees, which reads back wrapped as 345, 330 and
        // then 315. The tilt then holds at 315, which is -45.
        foreach (float expected in new[] { 345f, 330, 315, 315 })
        {
            Program.Frame("Vertical1=1", players);
            Assert.Equal(expected, Tilt(0));
        }
    }

    [Fact]
    public void ThrusterEaseBackKeepsTheSignAndStopsOnVerticalInput()
    {
        for (int i = 0; i < 4; i++) Program.Frame("Vertical1=1 Vertical2=-1", players);
        Program.Frame("", players);
        // With no input, the tilt eases toward zero by 4.5 degrees a frame (a tenth of 45) and
        // keeps each player's sign: 315 goes to 319.5, and 45 goes to 40.5.
        Assert.Equal((319.5f, 40.5f), (Tilt(0), Tilt(1)));
        Program.Frame("", players);
        Assert.Equal((324f, 36f), (Tilt(0), Tilt(1)));
        Program.Frame("Vertical1=-1", players);
        Assert.Equal(339f, Tilt(0));
    }

    [Fact]
    public void ThrusterEffectScalesBothChildrenByHorizontalInput()
    {
        // The expected scales fit 0.3 + 0.2 × the horizontal axis, so 0.5 gives 0.4 and -0.5 gives
        // 0.2.
        foreach ((string line, float scale) in new[] { ("Horizontal1=0.5", 0.4f), ("Horizontal1=-0.5", 0.2f), ("", 0.3f) })
        {
            Program.Frame(line, players);
            Assert.Equal(new Vector3(scale, scale, scale), players[0].thrusterEffect.transform.GetChild(0).localScale);
            Assert.Equal(new Vector3(scale, scale, scale), players[0].thrusterEffect.transform.GetChild(1).localScale);
        }
    }
}
