/*
 * Each frame, moves this object to trail the target from behind and above, easing its yaw and
 * height toward the target's so turns and climbs lag and settle.
 */
using UnityEngine;

[System.Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;

	public SmoothFollow()
	{
		this.distance = 10;
		this.height = 5;
		this.heightDamping = 2;
		this.rotationDamping = 3;
	}

	public virtual void LateUpdate()
	{
		if (!((UnityEngine.Object) this.target)) return;
		float wantedRotationAngle = this.target.eulerAngles.y;
		float wantedHeight = this.target.position.y + this.height;
		float currentRotationAngle = this.transform.eulerAngles.y;
		float currentHeight = this.transform.position.y;
		// Damping times deltaTime is the blend fraction, e.g. damping 3 at 60 fps closes about 5%
		// of the gap per frame; LerpAngle takes the short way across the 0/360 wrap.
		currentRotationAngle = UnityEngine.Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, this.rotationDamping * UnityEngine.Time.deltaTime);
		currentHeight = UnityEngine.Mathf.Lerp(currentHeight, wantedHeight, this.heightDamping * UnityEngine.Time.deltaTime);
		UnityEngine.Quaternion currentRotation = UnityEngine.Quaternion.Euler(0, currentRotationAngle, 0);
		this.transform.position = this.target.position;
		// The yaw-only rotation keeps this offset horizontal: distance units behind the target.
		this.transform.position -= currentRotation * UnityEngine.Vector3.forward * this.distance;
		UnityEngine.Vector3 position = this.transform.position;
		// Height is replaced separately so it follows its own damping.
		position.y = currentHeight;
		this.transform.position = position;
		this.transform.LookAt(this.target);
	}

	public virtual void Main()
	{
	}
}
