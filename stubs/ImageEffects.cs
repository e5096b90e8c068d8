// Stand-ins for the engine's image-effect scripts on the camera: plain scripts that are switched on
// and off. Nothing is drawn.
using UnityEngine;

public class ColorCorrectionCurves : MonoBehaviour
{
}

public class FastBloom : MonoBehaviour
{
}
