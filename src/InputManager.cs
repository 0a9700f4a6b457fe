using UnityEngine;

public class InputManager : MonoBehaviour
{
    public static InputManager INPUTMANAGER;
    public string[] player1Inputs = { "Horizontal1", "Vertical1", "Fire1", "Reload1", "Switch1" };
    public string[] player2Inputs = { "Horizontal2", "Vertical2", "Fire2", "Reload2", "Switch2" };
    // Awake is called when the script instance is being loaded
    void Awake()
    {
        //Make this the input manager that the players read their input names from
        INPUTMANAGER = this;
    }
}
