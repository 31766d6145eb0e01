/*
 * Serializable pair of 2D min and max corners, both zero by default.
 */
using UnityEngine;

[System.Serializable]
public class Boundary 
{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
