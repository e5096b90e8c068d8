/*
 * Drives a third camera pivot from its own static position and yaw, reset in Start to (0, 1, 0)
 * with zero rotation and applied every frame. Clicking the camera button steps a static mode
 * counter through 0 to 10 and back.
 */
using UnityEngine;

public class MODE_CAMERA3 : MonoBehaviour {
    public GameObject Camera_button;
    public GameObject Camera_PIVOT_ENTITY;
    RaycastHit hit;
     public static int CAMERA_MODE3 = 0;
     public static float pos_x3;
     public static float pos_y3;
     public static float pos_z3;
     public static float rot_y3;

    // Use this for initialization
    void Start()
    {
        pos_x3 = 0f;
        pos_y3 = 1f;
        pos_z3 = 0f;
        rot_y3 = 0f;
        CAMERA_MODE3 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Camera_PIVOT_ENTITY.transform.localPosition = new Vector3(pos_x3, pos_y3, pos_z3);
        Camera_PIVOT_ENTITY.transform.localEulerAngles = new Vector3(0, rot_y3, 0);

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray2, out hit))
            {
                if (hit.collider.gameObject == Camera_button)
                {
                    CAMERA_MODE3 += 1;
                }
            }
        }
        // The pivot is placed before the click is handled, so any change made elsewhere to the
        // statics shows from the next frame, and mode 11 becomes 0 at once.
        if (CAMERA_MODE3 == 11)
        {
            CAMERA_MODE3 = 0;
        }

    }
}
