using UnityEngine;

public class shadows : MonoBehaviour {

public Transform entity;

	// Use this for initialization
	void Start () {
	
	}

public float rotateX=0;

	// Update is called once per frame
	void Update () {
	Vector3 pships=entity.position;
	// Height is pinned at -1.9 whatever the entity height.
	pships.y=-1.9f;
	transform.position=pships;
		
		Quaternion ships=entity.rotation;
		// Zeroing x and z without renormalising keeps only the yaw part, so the shadow ignores
		// pitch and roll before rotateX is applied.
		ships.x=0;
		ships.z=0;
	transform.rotation=ships;
		
		transform.Rotate(Vector3.right, rotateX);
	}
}
