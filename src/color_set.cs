using UnityEngine;

/// <summary>
/// Switches this renderer to a mobile particle shader and sets its emission colour once at Start.
/// </summary>
public class color_set : MonoBehaviour {
	
		public Color colors;
		// Use this for initialization
		void Start () 
		{
		// renderer.material makes a per-object material copy, so other objects sharing it stay
		// unchanged.
		renderer.material.shader = Shader.Find("Mobile/Particles/VertexLit Blended");
		renderer.material.SetColor("_EmisColor", colors);

		}
		
		// Update is called once per frame
		void Update () {

		}
}
