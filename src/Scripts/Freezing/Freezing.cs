/*
 * Keys toggle parts of head tracking on a camera rig. R switches a mode in which this object
 * counter-rotates against the centre-eye rotation every frame. P switches positional tracking off
 * or on. The first child, captured in Start, is used as the camera.
 */
using UnityEngine;
using UnityEngine.XR;

public class Freezing : MonoBehaviour
{
    public bool stoprotation = false;

    public bool toggletranslation = false;
    public Quaternion previous_rotation;
    public Vector3 previous_position;

    public GameObject maincamera;


    // Start is called before the first frame update
    void Start()
    {

        // Needs at least one child, because GetChild(0) throws when there is none.
        maincamera = this.transform.GetChild(0).gameObject;
       
        previous_position = maincamera.transform.position;

        

    }

    public void freezerotation()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.R))
        {

            if (stoprotation == false)
            {
                stoprotation = true;
                
                this.transform.rotation = Quaternion.Inverse(previous_rotation);

            }
        
              else
              {
                stoprotation = false;

                // Leaving the frozen mode copies the child camera's current world rotation onto
                // this parent.
                this.transform.rotation = maincamera.transform.rotation;

               }
        }



        if (stoprotation == true)
        {
            // Runs every frame while frozen. Applying the inverse of the head's local rotation
            // cancels out head turning for a child that follows the head.
            this.transform.localRotation = Quaternion.Inverse(InputTracking.GetLocalRotation(XRNode.CenterEye));






        }
 
        if (Input.GetKeyDown(KeyCode.P))
        {

            if (toggletranslation == false)
            {
               toggletranslation = true;


            }
            else
            {
                toggletranslation = false;

            }
        }


        if(toggletranslation == true)
        {
            // The global flag is rewritten every frame, not only when P is pressed, so it keeps
            // following toggletranslation.
            InputTracking.disablePositionalTracking = true;
        }
        else
        {
            InputTracking.disablePositionalTracking = false;

        }



    }


   
    


}
