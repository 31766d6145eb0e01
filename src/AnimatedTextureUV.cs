using UnityEngine;

public class AnimatedTextureUV : MonoBehaviour
{
	// The vars to define the place in the animated texture to start
	public int rowNumber; //the starting row
	public int colNumber; //the columns
	// Size of row and column
	public int colCount = 4; //the number of columns
	public int rowCount = 4; //the number of rows 
	// Stores the current location to be changed every frame
	private Vector2 offset;

	// How many cells in the animated texture
	public int totalCells = 4;
	// Anim frames per second
	public int fps = 10;

	// Update is called once per frame
	void Update ()
	{
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
	}
	
	void SetSpriteAnimation(int colCount, int rowCount , int rowNumber, int colNumber, int totalCells, int fps)
	{		
		// Calculate index
		int index = (int)(Time.time * fps);
		// Repeat when exhausting all cells
		index = index % totalCells;

		// Size of every cell
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		Vector2 size =  new Vector2(sizeX,sizeY);

		// Split into horizontal and vertical index
		int uIndex = index % colCount;
		int vIndex = index / colCount;

		// Build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		float offsetX = (uIndex+colNumber) * size.x;
		// Example: 4x4 grid, start row and column 0, index 5: uIndex 1, vIndex 1, offset (0.25,
		// 0.5). That is the second cell of the second row, counted from the top, because v starts
		// at the bottom.
		float offsetY = (1.0f - size.y) - (vIndex + rowNumber) * size.y;
		Vector2 offset = new Vector2(offsetX,offsetY);
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale  ("_MainTex", size); 
	}

}
