using UnityEngine;
using UnityEngine.XR;

public class CameraReset : MonoBehaviour
{
    
    public Vector3 startposition = new Vector3(0f, 0f, 0f);
    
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
            cameraParent.transform.position = -1 * childCam.transform.position;
        }


    }


}
