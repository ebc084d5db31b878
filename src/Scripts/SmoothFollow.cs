using UnityEngine;

[System.Serializable]
public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	public virtual void LateUpdate () {
		if (!target)
			return;

		// Damp the rotation around the y-axis and the height towards the target's
		float currentRotationAngle = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);
		float currentHeight = Mathf.Lerp(transform.position.y, target.position.y + height, heightDamping * Time.deltaTime);

		// distance meters behind the target, at the damped height
		Vector3 pos = target.position - Quaternion.Euler(0, currentRotationAngle, 0) * Vector3.forward * distance;
		pos.y = currentHeight;
		transform.position = pos;

		// Always look at the target
		transform.LookAt(target);
	}
}
