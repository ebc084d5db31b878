using UnityEngine;

[System.Serializable]
public class CarCamAround : MonoBehaviour {
	public Transform target;
	
	float distance = 5.0f;
	float heightDamping = 2.0f;
	float rotationDamping = 3.0f;	
	Vector3 lastPos=Vector3.zero;
	Vector3 currentVelocity = Vector3.zero;
	float wantedRotationAngle ;
	public float rot ;
	
	public virtual void LateUpdate () {
		if (!target)
			return;
		
		Vector3 targetVel = (target.position - lastPos)/Time.deltaTime;
		targetVel.y = 0;
		
		lastPos = target.position;
		rot+=Time.deltaTime;
		wantedRotationAngle =-45- rot*30;
		float wantedHeight = 1.25f;
	
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
	
		currentRotationAngle = wantedRotationAngle;

		// Damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
	
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
	
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		Vector3 wantedPosition =target.position;
		wantedPosition -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		wantedPosition.y = currentHeight;
		transform.position=Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime*10);
		// Always look at the target
		Vector3 lookPosition = target.position;
		lookPosition.y=0;
		transform.LookAt (lookPosition);
	}
}
