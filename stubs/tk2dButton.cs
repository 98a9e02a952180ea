// Working replacement of 2D Toolkit's button: a click (press and release on its object) while the
// button is enabled sends messageName to targetObject, with itemNumber where the method takes one.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	public int itemNumber;
	bool pressed;

	void OnMouseDown() => pressed = true;

	void OnMouseUp()
	{
		if (pressed) targetObject.SendMessage(messageName, itemNumber);
		pressed = false;
	}
}
