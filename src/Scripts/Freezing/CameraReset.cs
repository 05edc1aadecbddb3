/*
 * On Tab, repositions the object named MainCameraParent from the world position of its first
 * child.
 */
using UnityEngine;
using UnityEngine.XR;

public class CameraReset : MonoBehaviour
{
    
    public Vector3 startposition = Vector3.zero;
    
    void Start()
    { 


    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Tab))
        {
            GameObject cameraParent = GameObject.Find("MainCameraParent");
            cameraParent.transform.position = startposition;
            GameObject childCam = cameraParent.transform.GetChild(0).gameObject;
            // The child is read after the parent has moved, so with startposition zero and an
            // unrotated, unscaled parent, a child at (0.2, 1.6, 0) sends the parent to (-0.2,
            // -1.6, 0).
            cameraParent.transform.position = -1 * childCam.transform.position;
        }


    }


}
