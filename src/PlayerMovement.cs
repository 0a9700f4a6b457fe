using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public int playerID;
    [Header("The names of the inputs that control the player as set in the input manager")]
    [Tooltip("0 is horizontal, 1 is vertical, 2 is fire, 3 is reload, 4 is switch")]
    public string[] inputNames;
    [Header("The Maximum Velocity the player can reach")]
    public int maxVelocity;
    Vector3 movementVector;
    Rigidbody rb;
    public GameObject thrusters;
    public GameObject thrusterEffect;
    public float thrusterMultiplier;
    bool resettingThrusters = false;
    Coroutine resetThrustersRoutine;
    // Start is called before the first frame update
    void Start()
    {
        //Get the player's rigidbody
        rb = GetComponent<Rigidbody>();
        // Only ID 0 takes player 1 inputs; any other ID takes player 2 inputs.
        if (playerID == 0) {
            inputNames = InputManager.INPUTMANAGER.player1Inputs;
        }
        else {
            inputNames = InputManager.INPUTMANAGER.player2Inputs;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Smoothed axis values drive velocity; the raw values below only test for any input.
        movementVector = new Vector3(Input.GetAxis(inputNames[0]), Input.GetAxis(inputNames[1]));

        //Thruster Rotation

        //Check if the player is moving vertically
        if (Input.GetAxisRaw(inputNames[1]) != 0) {
            //Move the thrusters in the direction of the player's movement
            if (resetThrustersRoutine != null) {
                // Any running reset is stopped so it does not overwrite the rotation applied
                // below.
                StopCoroutine(resetThrustersRoutine);
                resetThrustersRoutine = null;
            }
            resettingThrusters = false;
            thrusters.transform.Rotate(Vector3.right * Input.GetAxis(inputNames[1])*-15);
            //Clamp the thruster's rotation on the X axis to 45 degrees

            //Change the thruster rotation from 0-360 to -180 to 180
            float modifiedRotation = thrusters.transform.localEulerAngles.x;
            // localEulerAngles.x comes back in 0 to 360, so values above 180 are shifted to
            // negative before clamping; 350 becomes -10.
            modifiedRotation = (modifiedRotation > 180) ? modifiedRotation - 360 : modifiedRotation;

            if (modifiedRotation >= 45) {
                thrusters.transform.localEulerAngles = new Vector3(45, 0, 0);                
            }
            else if (modifiedRotation <= -45) {
                thrusters.transform.localEulerAngles = new Vector3(-45, 0, 0);
            }
        }
        else {
            //If the player isn't moving vertically, rotate the thrusters back to their default rotation
            if (!resettingThrusters) {
                // Set before starting the coroutine so only one reset runs while vertical input
                // stays at zero.
                resettingThrusters = true;

                float modifiedRotation = thrusters.transform.localEulerAngles.x;
                modifiedRotation = (modifiedRotation > 180) ? modifiedRotation - 360 : modifiedRotation;

                resetThrustersRoutine = StartCoroutine(ResetThrusters(modifiedRotation));
            }
        }
        //Set the thruster effect multiplier by the player's horizontal movement
        if (Input.GetAxisRaw(inputNames[0]) == 0) {
            thrusterMultiplier = 0.3f;
        }
        else if (Input.GetAxisRaw(inputNames[0]) > 0) {
            thrusterMultiplier = 0.4f;
        }
        else if (Input.GetAxisRaw(inputNames[0]) < 0) {
            thrusterMultiplier = 0.2f;
        }

        //set scale of child thruster effects
        thrusterEffect.transform.GetChild(0).transform.localScale = new Vector3(thrusterMultiplier, thrusterMultiplier, thrusterMultiplier);
        thrusterEffect.transform.GetChild(1).transform.localScale = new Vector3(thrusterMultiplier, thrusterMultiplier, thrusterMultiplier);

    }
    void FixedUpdate() {
        // Velocity is set outright each physics step, replacing the previous velocity.
        rb.velocity = movementVector * maxVelocity;
    }

    /// <summary>
    /// Eases the thrusters from the signed angle x back to 0 over ten frames. The magnitude is
    /// interpolated and the sign of x is applied afterwards.
    /// </summary>
    IEnumerator ResetThrusters(float x) {
        float time = 0;
        while (time < 1) {
            float modifiedRotation = Mathf.Lerp(Mathf.Abs(x), 0, time);
            if (x < 0) {
                thrusters.transform.localEulerAngles = new Vector3(modifiedRotation * -1, 0, 0);
            }
            else {
                thrusters.transform.localEulerAngles = new Vector3(modifiedRotation, 0, 0);
            }
            yield return new WaitForEndOfFrame();
            // Steps of 0.1 give ten iterations, one per frame, whatever the frame rate.
            time += 0.1f;
        }
        resettingThrusters = false;
    }
}
