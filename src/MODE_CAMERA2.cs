/*
 * Each frame, sets a camera pivot's local position and yaw from its own static values, which start
 * at (0, 1, 0) with no rotation. A static mode counter advances on clicks on the camera button and
 * cycles through 0 to 10.
 */
using UnityEngine;

public class MODE_CAMERA2 : MonoBehaviour {

    public GameObject Camera_button;
    public GameObject Camera_PIVOT_ENTITY;
    RaycastHit hit;
     public static int CAMERA_MODE2 = 0;
     public static float pos_x2;
     public static float pos_y2;
     public static float pos_z2;
     public static float rot_y2;

    // Use this for initialization
    void Start()
    {
        pos_x2 = 0f;
        pos_y2 = 1f;
        pos_z2 = 0f;
        rot_y2 = 0f;
        CAMERA_MODE2 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Camera_PIVOT_ENTITY.transform.localPosition = new Vector3(pos_x2, pos_y2, pos_z2);
        Camera_PIVOT_ENTITY.transform.localEulerAngles = new Vector3(0, rot_y2, 0);

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray2, out hit))
            {
                if (hit.collider.gameObject == Camera_button)
                {
                    CAMERA_MODE2 += 1;
                }
            }
        }
        // A click at mode 10 makes 11, which is reset to 0 before the frame ends.
        if (CAMERA_MODE2 == 11)
        {
            CAMERA_MODE2 = 0;
        }

    }
}
