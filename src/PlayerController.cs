/*
 * Moves the Player ball with forces from the keyboard axes and an on-screen joystick, and lights
 * four arrow markers that show which way the stick pushes. FixedUpdate reads
 * CameraController.campos, and each value from 0 to 3 selects a different mapping of both inputs
 * and of the arrows onto world X and Z. Start sets Player's mass and drag once, and Update sets
 * the static GamePause.GamePaused flag when the jReset GUI texture is clicked.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Multiplies the keyboard axes, which are applied every step with no dead zone; acceleration
    /// scales the joystick only beyond minShift. At campos 0 a full right press adds 55 along +X.
    /// </summary>
    private int accelerationKeyboard = 55;
    private int acceleration = 70;
    /// <summary>
    /// The joystick is ignored until an axis exceeds 0.5 in magnitude; the arrows use the same
    /// threshold.
    /// </summary>
    private float minShift = .5f;
    public static Vector3 direction;
    /// <summary>
    /// On-screen stick whose position x and y are read every physics step; nothing in this script
    /// assigns it.
    /// </summary>
    public Joystick TP;
    void Start()
    {
        // Configures the body of the object named Player, which need not be the object this script
        // is on; FixedUpdate's forces act against this mass and drag.
        GameObject.Find("Player").rigidbody.mass = 4.0f;
        GameObject.Find("Player").rigidbody.drag = 1.1f;
        GameObject.Find("Player").rigidbody.angularDrag = 0.38f;
    }
    void Awake()
    {
    
       
    }
    void FixedUpdate()
    {
        GameObject player = GameObject.Find("Player");
        Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0.0f, Input.GetAxis("Vertical"));
       
        // With the stick inside the dead zone on both axes all four arrows are hidden; the campos
        // branches below also switch each arrow off in that case, so this only changes anything
        // when campos is outside 0 to 3.
        if ((Mathf.Abs(TP.position.y) < minShift) & (Mathf.Abs(TP.position.x) < minShift))    { 
			GameObject.Find("arrowXn").renderer.enabled = false;
			GameObject.Find("arrowXp").renderer.enabled = false;
			GameObject.Find("arrowYn").renderer.enabled = false;
			GameObject.Find("arrowYp").renderer.enabled = false;
		}
        // campos 0 maps input straight: stick x to world X and stick y to world Z. Example:
        // TP.position.x = 0.8 passes the 0.5 dead zone, adds 0.8 * 70 = 56 along +X and lights
        // arrowXp.
        if (CameraController.campos == 0)
        {
            player.rigidbody.AddForce(move.x * accelerationKeyboard, 0, move.z * accelerationKeyboard);
            if (Mathf.Abs(TP.position.x) > minShift) {
                player.rigidbody.AddForce(TP.position.x * acceleration, 0, 0);
			}
            if (Mathf.Abs(TP.position.y) > minShift) {
                player.rigidbody.AddForce(0, 0, (TP.position.y* acceleration));
			  
			}
			
			if (TP.position.x < -minShift) GameObject.Find("arrowXn").renderer.enabled = true;
			else GameObject.Find("arrowXn").renderer.enabled = false;
			if (TP.position.x > minShift) GameObject.Find("arrowXp").renderer.enabled = true;
			else GameObject.Find("arrowXp").renderer.enabled = false;
			if (TP.position.y > minShift)  GameObject.Find("arrowYp").renderer.enabled = true;
			else GameObject.Find("arrowYp").renderer.enabled = false;
			if (TP.position.y <  -minShift) GameObject.Find("arrowYn").renderer.enabled = true;
			else GameObject.Find("arrowYn").renderer.enabled = false;
        }
        // campos 1 rotates the mapping: keyboard forward (z = 1) pushes +X, right pushes -Z, and
        // stick y = 0.8 adds 56 along +X. The arrows are swapped to match, so stick left lights
        // arrowYp.
        if (CameraController.campos == 1)
        {
            player.rigidbody.AddForce(move.z * accelerationKeyboard, 0, -move.x * accelerationKeyboard);
            if (Mathf.Abs(TP.position.x) > minShift) {
                player.rigidbody.AddForce(0, 0, -TP.position.x * acceleration);
		    }
            if (Mathf.Abs(TP.position.y) > minShift) {
                player.rigidbody.AddForce(TP.position.y * acceleration, 0, 0);
			}
			if (TP.position.x < -minShift) GameObject.Find("arrowYp").renderer.enabled = true;
			else GameObject.Find("arrowYp").renderer.enabled = false;
			if (TP.position.x > minShift) GameObject.Find("arrowYn").renderer.enabled = true;
			else GameObject.Find("arrowYn").renderer.enabled = false;
			if (TP.position.y > minShift)  GameObject.Find("arrowXp").renderer.enabled = true;
			else GameObject.Find("arrowXp").renderer.enabled = false;
			if (TP.position.y <  -minShift) GameObject.Find("arrowXn").renderer.enabled = true;
			else GameObject.Find("arrowXn").renderer.enabled = false;
        }
        // campos 2 negates both axes of campos 0, so each arrow shown is the opposite one.
        if (CameraController.campos == 2)
        {
            player.rigidbody.AddForce(-move.x * accelerationKeyboard, 0, -move.z * accelerationKeyboard);
            if (Mathf.Abs(TP.position.x) > minShift) {
                player.rigidbody.AddForce(-TP.position.x * acceleration, 0, 0);
			}
            if (Mathf.Abs(TP.position.y) > minShift) {
                player.rigidbody.AddForce(0, 0, -TP.position.y * acceleration);
			}
			if (TP.position.x < -minShift) GameObject.Find("arrowXp").renderer.enabled = true;
			else GameObject.Find("arrowXp").renderer.enabled = false;
			if (TP.position.x > minShift) GameObject.Find("arrowXn").renderer.enabled = true;
			else GameObject.Find("arrowXn").renderer.enabled = false;
			if (TP.position.y > minShift)  GameObject.Find("arrowYn").renderer.enabled = true;
			else GameObject.Find("arrowYn").renderer.enabled = false;
			if (TP.position.y <  -minShift) GameObject.Find("arrowYp").renderer.enabled = true;
			else GameObject.Find("arrowYp").renderer.enabled = false;
        }

        // campos 3 reverses campos 1: keyboard forward pushes -X and stick x pushes along +Z.
        if (CameraController.campos == 3)
        {
            player.rigidbody.AddForce(-move.z * accelerationKeyboard, 0, move.x * accelerationKeyboard);
            if (Mathf.Abs(TP.position.x) > minShift) {
                player.rigidbody.AddForce(0, 0, TP.position.x * acceleration);
			}
            if (Mathf.Abs(TP.position.y) > minShift) {
                player.rigidbody.AddForce(-TP.position.y * acceleration, 0, 0);
		    }
			if (TP.position.x < -minShift) GameObject.Find("arrowYn").renderer.enabled = true;
			else GameObject.Find("arrowYn").renderer.enabled = false;
			if (TP.position.x > minShift) GameObject.Find("arrowYp").renderer.enabled = true;
			else GameObject.Find("arrowYp").renderer.enabled = false;
			if (TP.position.y > minShift)  GameObject.Find("arrowXn").renderer.enabled = true;
			else GameObject.Find("arrowXn").renderer.enabled = false;
			if (TP.position.y <  -minShift) GameObject.Find("arrowXp").renderer.enabled = true;
			else GameObject.Find("arrowXp").renderer.enabled = false;
        }
    }
    void Update()
    {
        // Uses Find every frame. If jReset is missing, resetbut is null and the HitTest call
        // throws.
        GameObject resetbut = GameObject.Find("jReset"); 
		// True on the frame the left button is released over the texture; this script only ever
		// sets the flag to true.
		if (Input.GetMouseButtonUp(0) && resetbut.guiTexture.HitTest(Input.mousePosition))
			{ 
				GamePause.GamePaused=true;
			} 
			
    }
}
