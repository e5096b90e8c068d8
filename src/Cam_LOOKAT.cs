/*
 * Snaps this object to the target's position and rotation each frame, then turns it further by
 * Euler angles lerped between Target_pos and the target's position.
 */
using UnityEngine;

public class Cam_LOOKAT : MonoBehaviour {
	
	
	public Transform Target_cam;
	public float speed;
	public Vector3 Target_pos;
	public float rotateX;
	
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	// Update is called once per frame
	void Update () {
		transform.position = Target_cam.position;
		
		transform.rotation = Target_cam.rotation;
		
		transform.Rotate(Vector3.Lerp(Target_pos, Target_cam.position, Time.deltaTime * speed));
		
		
	}
}
