using UnityEngine;

public class shadows : MonoBehaviour {

public Transform entity;

	// Use this for initialization
	void Start () {
	
	}

public float rotateX=0;

	// Update is called once per frame
	void Update () {
	Vector3 position=entity.position;
	// Height is pinned at -1.9 whatever the entity height.
	position.y=-1.9f;
	transform.position=position;
		
		Quaternion rotation=entity.rotation;
		// Zeroing x and z without renormalising keeps only the yaw part, so the shadow ignores
		// pitch and roll before rotateX is applied.
		rotation.x=0;
		rotation.z=0;
	transform.rotation=rotation;
		
		transform.Rotate(Vector3.right, rotateX);
	}
}
