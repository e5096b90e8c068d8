// Stand-ins for the engine's standard camera scripts: plain scripts holding what CamManager sets.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
}

public class MouseOrbit : MonoBehaviour
{
	public Transform target;
	public float distance;
}
