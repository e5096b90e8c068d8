/*
 * Each frame moves this object to the horizontal position of the car chosen by Garaze.Select_Car
 * (0 to 2), while its height follows Water_mesh_Y plus Y_pos; any other selection leaves it in
 * place.
 */
using UnityEngine;

public class Water_part_pos : MonoBehaviour {

	public GameObject Water_mesh_Y;
	public GameObject[] Car_mesh;
	/// <summary>
	/// Added to the water surface height, so water at y 2 with Y_pos 0.5 places the object at y
	/// 2.5.
	/// </summary>
	public float Y_pos;
		
		// Use this for initialization
		void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Garaze.Select_Car == 0)
		{
			this.transform.position = new Vector3 ( Car_mesh[0].transform.position.x, Water_mesh_Y.transform.position.y+Y_pos,
			                                       Car_mesh[0].transform.position.z);
		}
		
		if (Garaze.Select_Car == 1) 
		{transform.position = new Vector3 ( Car_mesh[1].transform.position.x, Water_mesh_Y.transform.position.y+Y_pos,Car_mesh[1].transform.position.z);}
		
		if (Garaze.Select_Car == 2)
		{
			this.transform.position = new Vector3 ( Car_mesh[2].transform.position.x, Water_mesh_Y.transform.position.y+Y_pos,
			                                       Car_mesh[2].transform.position.z);
		}
	}
}
