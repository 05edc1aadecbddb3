/*
 * Drives this object from cam every frame. In one mode it follows the camera from a fixed offset.
 * In the other it places a mirrored pose based on GlassMirror's z position. M switches between the
 * modes, and R pauses all updates, leaving the object in its last pose.
 */
using UnityEngine;
using UnityEngine.XR;

public class VRmirror : MonoBehaviour
{
    public GameObject cam;

    public Vector3 start_location;

    public Quaternion start_rotation;
    public bool match_mirror;

    public bool stop;

    private bool matching = true;

    private Vector3 match_start;

    public GameObject GlassMirror;

    private void Start()
    {
        
        // Saved once so that match() always offsets from the starting local position.
        match_start = gameObject.transform.localPosition;
        
    }

    
        public void match()
    {
        if (matching == false){
            matching = true;
        }
        
        // Adds the camera's world position to the saved offset; an offset of (0,0,1) and a camera
        // at (2,1,0) give a local position of (2,1,1).
        gameObject.transform.localPosition = match_start + cam.transform.position;

        gameObject.transform.rotation = cam.transform.rotation;


      

    

    }

    public void mirror()
    { 
        if (matching == true){
            matching = false;
        }
        
        // Keeps x and y and sets z to the absolute gap to the mirror. With the mirror at z 5, a
        // camera at z 3 or at z 7 both give 2.
        gameObject.transform.position = new Vector3(cam.transform.position.x, cam.transform.position.y, Mathf.Abs(cam.transform.position.z - GlassMirror.transform.position.z));
        
        // Negating x and w gives the same rotation as negating y and z, because q and -q represent
        // one rotation.
        gameObject.transform.localRotation = new Quaternion(-cam.transform.localRotation.x, cam.transform.localRotation.y, cam.transform.localRotation.z, -cam.transform.localRotation.w);
        
    
    }


    public void Update()
    {

             if (Input.GetKeyDown(KeyCode.R))
        {

            if (stop == false)
            {
                stop =true;
                
            }
         else
        {
            stop = false;


        }
        }

        
             if (Input.GetKeyDown(KeyCode.M))
        {

            if (match_mirror == false)
            {
                match_mirror =true;
                
            }
         else
        {
           match_mirror = false;


        }
        }





        // Follow mode runs while match_mirror is false.
        if (stop == false)
        {
           if (match_mirror == false){
              match(); 
            }else
            {
                mirror();
            }
        }

       

            




    }

}
