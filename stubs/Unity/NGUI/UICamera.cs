// Stands in for NGUI's UICamera: the world position of the last touch (no screen here, so the origin).
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static Vector3 lastWorldPosition;
}
