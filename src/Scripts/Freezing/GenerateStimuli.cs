/*
 * Shows timed sphere stimuli and keeps this object's apparent size matched to red_one. Every frame
 * it rescales itself by the ratio of its head distance to red_one's head distance. Pressing S
 * starts a two-second timer and sets red_one's visibility from the shared show flag. When the
 * timer expires, both blue spheres take that same visibility and the flag flips.
 */
using UnityEngine;
using UnityEngine.XR;




public class GenerateStimuli : MonoBehaviour{


    public Renderer rend;


    public GameObject red_one;
    public GameObject blue_one;

     public GameObject blue_two;



    float myTime = 0;
    
    bool updateTimer = false;

    bool show = false;
    
    
    public float distance;
    
    public float red_dist;
    
    public float scale_value;

    public Transform parent;
    

    void Start()
    {
        rend.enabled = true;


    }



    void Update()
    {   
         Debug.Log(myTime);

         if (updateTimer)
        {
           myTime += Time.deltaTime;
        }

         // The timer only grows while updateTimer is set, so after this reset it stays at zero
         // until S is pressed again.
         if (myTime > 2)
        {
            myTime = 0;
            toggleSpheres();
        }
        
        
           

        
       



         red_dist = Vector3.Distance(InputTracking.GetLocalPosition(XRNode.CenterEye), red_one.transform.position );
         distance = Vector3.Distance(InputTracking.GetLocalPosition(XRNode.CenterEye), this.transform.position );

         // For example, with red_one at scale 1 and 2 units away and this object 4 units away,
         // every axis becomes 2.
         this.transform.localScale = new Vector3(red_one.transform.localScale.x * distance/red_dist, (red_one.transform.localScale.y/red_dist)* distance, (red_one.transform.localScale.z/red_dist) * distance);

     
          
        
        if (Input.GetKeyDown(KeyCode.S))
         {       
        
              updateTimer = true;
              red_one.GetComponent<MeshRenderer>().enabled = show;
               
          }

         

    }

   

    /// <summary>
    /// Blue spheres get show before it flips, so they match what red_one received on the last S
    /// press. Stopping the timer means each S press produces one toggle.
    /// </summary>
    void toggleSpheres()
    {
        
        blue_one.GetComponent<MeshRenderer>().enabled = show;

        blue_two.GetComponent<MeshRenderer>().enabled = show;
        
        show = !show;
        updateTimer = false;
    }

}
