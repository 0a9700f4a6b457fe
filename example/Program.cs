// The start: plays the Unity engine's part for a scene of an InputManager and two players.
// Each line of standard input is one frame of space-separated Axis=value pairs.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        PlayerMovement[] players = Scene();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Frame(line, players);
            foreach (PlayerMovement p in players)
                Console.WriteLine($"player {p.playerID}: velocity ({p.GetComponent<Rigidbody>().velocity.x}, {p.GetComponent<Rigidbody>().velocity.y}) thrusters {p.thrusters.transform.localEulerAngles.x} effect {p.thrusterEffect.transform.GetChild(0).localScale.x}");
        }
    }

    public static PlayerMovement[] Scene()
    {
        GameObject manager = new GameObject();
        manager.AddComponent<InputManager>();
        manager.SendMessage("Awake");
        return new[] { Player(0), Player(1) };
    }

    public static PlayerMovement Player(int id)
    {
        GameObject ship = new GameObject();
        ship.AddComponent<Rigidbody>();
        PlayerMovement player = ship.AddComponent<PlayerMovement>();
        player.playerID = id;
        player.maxVelocity = 10;
        player.thrusters = new GameObject();
        player.thrusterEffect = new GameObject();
        new GameObject().transform.SetParent(player.thrusterEffect.transform);
        new GameObject().transform.SetParent(player.thrusterEffect.transform);
        ship.SendMessage("Start");
        return player;
    }

    // One frame: Update, the end of the frame, then one physics step.
    public static void Frame(string line, PlayerMovement[] players)
    {
        Input.axes.Clear();
        foreach (string pair in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            Input.axes[pair.Split('=')[0]] = float.Parse(pair.Split('=')[1]);
        foreach (PlayerMovement p in players) p.gameObject.SendMessage("Update");
        MonoBehaviour.EndOfFrame();
        foreach (PlayerMovement p in players) p.gameObject.SendMessage("FixedUpdate");
    }
}
