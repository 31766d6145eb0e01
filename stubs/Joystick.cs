// Stand-in for the on-screen joystick (a touch device, not here): the host sets where the stick is held.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public Vector2 position;
}
