// Plain stand-in of a sprite shader effect: it keeps its two wave offsets and draws nothing.
using UnityEngine;

public class _2dxFX_Wave : MonoBehaviour
{
	public float _OffsetX;
	public float _OffsetY;
}
