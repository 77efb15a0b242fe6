/*
 * Sets the cursor to CursorHand[index] at hot_Spot; mouseEnter and mouseOut share identical code,
 * so only the passed index differs.
 */
using UnityEngine;

public class MouseScript : MonoBehaviour {
	
	public CursorMode Cursor_Mode = CursorMode.Auto;
	public Vector2 hot_Spot = Vector2.zero;
	public Texture2D[] CursorHand;
	
	public void mouseEnter(int CursorStyle){
		Cursor.SetCursor(CursorHand[CursorStyle], hot_Spot, Cursor_Mode);
	}
	
	public void mouseOut(int CursorStyle){
		Cursor.SetCursor(CursorHand[CursorStyle], hot_Spot, Cursor_Mode);
	}
}
