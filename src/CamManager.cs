/*
 * Feeds the follow and orbit camera scripts the target and distance every frame, and the C key
 * cycles between follow, orbit and neither.
 */
using UnityEngine;

public class CamManager : MonoBehaviour
{
	SmoothFollow cameraScript;
	MouseOrbit orbitScript;
	public int cameraChangeCount = 0;
	public GameObject target;
	public float dist = 10.0f;
	
	void Start ()
	{
		cameraScript	= GetComponent<SmoothFollow>();
		orbitScript 	= GetComponent<MouseOrbit>();
	}
	
	void Update()
	{
		cameraScript.target = target.transform;
		cameraScript.distance = dist;
		// Follow height is a third of the distance, e.g. 10 gives about 3.33.
		cameraScript.height = dist/3;
		orbitScript.target = target.transform;
		orbitScript.distance = dist;
		
		if(Input.GetKeyDown(KeyCode.C))
		{
			// Counts 0, 1, 2 and wraps back to 0; in mode 2 neither script moves the camera.
			cameraChangeCount++;
			if(cameraChangeCount== 3)
				cameraChangeCount =0;
		}
		switch(cameraChangeCount)
		{
			case 0:
				orbitScript.enabled = false;
				cameraScript.enabled = true;
				break;
			case 1:
				orbitScript.enabled = true;
				cameraScript.enabled = false;
				break;
			case 2:
				orbitScript.enabled = false;
				cameraScript.enabled = false;
				break;
		}	
	}
}
