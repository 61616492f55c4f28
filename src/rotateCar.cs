/*
 * Orbits this camera around target: mouse drags beyond a 10 pixel horizontal dead zone spin it
 * quickly, otherwise it faces the target and drifts slowly. Zoomcamera switches an eased
 * field-of-view change between 45 and 60.
 */
using UnityEngine;

public class rotateCar : MonoBehaviour
{
    public float sensitivity;
    public GameObject target;
    Vector3 mouseReference;
    Vector3 mouseOffset;
    Vector3 rotation;

    public Camera ZoomIn;

    bool zin = false;

    bool zout = false;

    // Use this for initialization
    void Start()
    {
        
        rotation = Vector3.up;

        ZoomIn = GetComponent<Camera>();

    }

    // Update is called once per frame
    public void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            mouseReference = Input.mousePosition;
        }
        if (Input.GetMouseButton(0))
        {
            mouseOffset = (Input.mousePosition - mouseReference);
            if (mouseOffset.x > 10 || mouseOffset.x < -10)
            {
                // Only the axis's y component changes, and its sign sets the orbit direction.
                rotation.y = ((mouseOffset.x + mouseOffset.y) * sensitivity);
                transform.RotateAround(target.transform.position, rotation, 150 * Time.deltaTime);
                // Resetting the reference makes the next offset count only fresh movement.
                mouseReference = Input.mousePosition;
            }
        }
        else
        {
            transform.LookAt(target.transform);
            // Idle drift reuses the last drag axis, so it keeps the last direction.
            transform.RotateAround(target.transform.position, rotation, 20 * Time.deltaTime);
        }

        if (zin)
        {
            // Lerping by deltaTime eases toward the target and keeps the flag set afterwards.
            ZoomIn.fieldOfView = Mathf.Lerp(ZoomIn.fieldOfView, 45, Time.deltaTime);
        }

        if (zout)
        {
            ZoomIn.fieldOfView = Mathf.Lerp(ZoomIn.fieldOfView, 60, Time.deltaTime);
        }

    }

    public void Zoomcamera()
    {
        // The 47 threshold picks the direction, e.g. 60 zooms in and 45.5 zooms out.
        if(ZoomIn.fieldOfView > 47)
        {
            zin = true;
            zout = false;
        }
        else
        { 
            zin = false;
            zout = true;
        }
    }

}
