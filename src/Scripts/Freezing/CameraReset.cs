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
            GameObject Camera = GameObject.Find("MainCameraParent");
            Camera.transform.position = startposition;
            GameObject childCam = Camera.transform.GetChild(0).gameObject;
            Camera.transform.position = -1 * childCam.transform.position;
        }


    }


}
