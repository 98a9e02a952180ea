/*
 * While the mouse is held on its collider, rotates this object and b together about z. Each frame,
 * the cursor's movement since the last frame, x plus y, is turned into a rotation step.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class RotateBaby : MonoBehaviour 
{

	Vector3 _mouseReference;
	Vector3 _mouseOffset;
	Vector3 _rotation = Vector3.zero;
	float _sensitivity = 0.2f;
	private bool _isRotating;

	public GameObject b;


	void Update()
	{
		if(_isRotating)
		{
			_mouseOffset = (Input.mousePosition - _mouseReference);
			// Example: moving the cursor 10 pixels right and 5 up gives a z step of -(10 + 5) ×
			// 0.2 = -3.
			_rotation.z = -(_mouseOffset.x + _mouseOffset.y) * _sensitivity;
			transform.Rotate(_rotation);
			b.transform.Rotate (_rotation);
			// Resetting the reference means the next frame measures only new cursor movement.
			_mouseReference = Input.mousePosition;
			transform.eulerAngles += _rotation;
			b.transform.eulerAngles += _rotation;
		}
	}

	void OnMouseDown()
	{
		MainScr.effectSounds ();
		GameManager.Instance.fg = true;
		GameObject.Find ("hand indicater").GetComponent<Animator>().enabled=false;
		GameObject.Find("hand indicater").GetComponent<SpriteRenderer>().enabled=false;
		// Rotating
		_isRotating = true;

		// store mouse
		_mouseReference = Input.mousePosition;
	}

	void OnMouseUp()
	{
		// Rotating
		_isRotating = false;
	}
}
