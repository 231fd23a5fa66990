/*
 * Eases this object each LateUpdate toward the target's position minus cameraOffset, keeping the
 * damping velocity between frames.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	Transform trans;
	public Transform target;
	public Vector3 cameraOffset;
	public float smoothDampTime = 0.2f;
	Vector3 smoothDampVelocity;

	void Awake () {
		trans = GetComponent<Transform>();
	}

	void LateUpdate() {
		trans.position = Vector3.SmoothDamp(trans.position, target.position - cameraOffset, ref smoothDampVelocity, smoothDampTime);
	}
}
