using UnityEngine;
using UnityEngine.XR;

public class CameraFlipper : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F))
        {
            // Each F press adds a half turn about Y, so two presses restore the original heading.
            this.gameObject.transform.rotation *= Quaternion.Euler(0f, 180f, 0f);
        }
       
        
    }


}
