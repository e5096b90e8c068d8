/*
 * Places a camera pivot each frame from shared static position and yaw values, which Start sets to
 * (0, 1, 0) with no rotation. Clicks on the camera button advance a static mode number that cycles
 * through 0 to 10.
 */
using UnityEngine;

public class MODE_CAMERA : MonoBehaviour
{
    public GameObject Camera_button;
    public GameObject Camera_PIVOT_ENTITY;
    RaycastHit hit;
    public static int CAMERA_MODE1 = 0;
    public static float pos_x;
    public static float pos_y;
    public static float pos_z;
    public static float rot_y;

    // Use this for initialization
    void Start()
    {
        pos_x = 0f;
        pos_y = 1f;
        pos_z = 0f;
        rot_y = 0f;
        CAMERA_MODE1 = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Camera_PIVOT_ENTITY.transform.localPosition = new Vector3(pos_x, pos_y, pos_z);
        Camera_PIVOT_ENTITY.transform.localEulerAngles = new Vector3(0, rot_y, 0);

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray2 = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;

            if (Physics.Raycast(ray2, out hit))
            {
                if (hit.collider.gameObject == Camera_button)
                {
                    CAMERA_MODE1 += 1;
                }
            }
        }
        // Reaching 11 resets the mode to 0 in the same frame, so a click at 10 leaves the mode at
        // 0.
        if (CAMERA_MODE1 == 11)
        {
            CAMERA_MODE1 = 0;
        }

    }
}
