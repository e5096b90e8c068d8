// Stand-in for the car-controller asset on each car: the game sets motorInput and reads Speed, in
// km/h, which the car sets each physics step from its rigidbody's velocity. No driving is modelled.
using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
	public static float motorInput;
	public static float Speed;

	void FixedUpdate()
	{
		Speed = rigidbody.velocity.magnitude * 3.6f;
	}
}
