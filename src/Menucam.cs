/*
 * Eases the menu camera each frame toward scene objects found by name and turns it to face them or
 * the tagged player body. Update picks a target by priority: Menu's upgrade flag first, then its
 * in-level flag, otherwise the private camview number. Start sets the first view and schedules
 * changecam, which keeps switching among views every seven seconds; waitforspeed supplies the
 * level view's ease rate.
 */
using UnityEngine;
using System.Collections;

public class Menucam : MonoBehaviour {
    private Transform Player1;
    private int camview;

    public static float angle;
    private float speed;
    private float distance = 10.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    public static float height = 6f;

    void Start() {
        // FindWithTag yields null when nothing carries the tag, so Start then throws here and the
        // InvokeRepeating calls below are never scheduled.
        Player1 = GameObject.FindWithTag("Playerbody").transform;
        // A fresh menu shows the intro view for 13 seconds; after a completed level camview keeps
        // its default 0, which matches no branch in Update, so the camera holds still for 6
        // seconds until the first changecam.
        if (!Menu.islevelcomplete)
        {
            camview = 1;
       
                InvokeRepeating("changecam", 13, 7f);
        }
            else InvokeRepeating("changecam", 6, 7f);
    }
    void changecam() {

      
        // The integer overload of Random.Range excludes the upper bound, so this yields 2, 3 or 4
        // and may repeat the current view.
        camview = Random.Range(2,5);

}
    void Update() {


         
        if (Input.GetMouseButtonDown(0)) 
        {
        }
        if (Menu.isupgrade)
        {
            // Each frame Lerp covers a fixed share of the remaining gap, about 1.5 * (1/60) =
            // 0.025 at 60 fps, so the camera slows as it nears the anchor.
            transform.position = Vector3.Lerp(transform.position, GameObject.Find("camview5").transform.position, 1.5f * Time.deltaTime);
            transform.LookAt(Player1);
        }
        else if (Menu.inlevel) {
           // The first frame in a level starts the ease at speed 0.5, which rises to 2 half a
           // second later.
           if (speed == 0) StartCoroutine(waitforspeed());
            
            // speed is never set back to 0, so later level entries reuse 2 and skip the
            // half-second slow start.
            transform.position = Vector3.Lerp(transform.position, GameObject.Find("camviewtop").transform.position, speed* Time.deltaTime);
            
            transform.LookAt(Player1);
        }
        else
        {
            if (camview == 1)
            {
                transform.position = Vector3.Lerp(transform.position, GameObject.Find("Intro").transform.position, 0.5f * Time.deltaTime);
                transform.LookAt(GameObject.Find("Body_Main01").transform);
            }
            if (camview == 2)
            {
                transform.position = Vector3.Lerp(transform.position, GameObject.Find("camview2").transform.position, 1.5f * Time.deltaTime);
                transform.LookAt(Player1);
            }
            if (camview == 3)
            {
                transform.position = Vector3.Lerp(transform.position, GameObject.Find("camview3").transform.position, 1.5f * Time.deltaTime);
                transform.LookAt(Player1);
            }
            if (camview == 4)
            {
                transform.position = Vector3.Lerp(transform.position, GameObject.Find("camview4").transform.position, 1.5f * Time.deltaTime);
                transform.LookAt(Player1);
            }

            if (camview == 5)
            {
                transform.position = Vector3.Lerp(transform.position, GameObject.Find("camview5").transform.position, 1.5f * Time.deltaTime);
                transform.LookAt(GameObject.Find("Front").transform);
            }


            if (camview == 6)
            {
          
                Cam();
                angle+=0.5f;
               
            }
        }
    }

   IEnumerator waitforspeed()
   {
       speed = 0.5f;
       yield return new WaitForSeconds(0.5f);
        speed = 2;
       
   }

    void Cam()
    {
        
        if (!Player1) 
            return;
        float wantedRotationAngle = Player1.eulerAngles.y-angle;
        float wantedHeight = Player1.position.y + height;
        float currentRotationAngle =  transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        transform.position = Player1.position;
        transform.position -= currentRotation * Vector3.forward * distance;
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
        
        transform.LookAt(Player1);
    }
}
