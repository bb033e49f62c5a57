/*
 * Casts rays from this object every frame and sets the shared isStop flag to true when the
 * collider hit within 10 units is named "Finish", or to false when another collider is hit. It
 * also draws three short green debug rays for inspection in the editor. One follows the object's
 * local forward direction and two are tilted up and down from it.
 */
using UnityEngine;

public class forwardRaycast : MonoBehaviour {
  /// <summary>
  /// Static, so other scripts can read it; Start resets it to false, and if no ray hits anything it
  /// keeps its previous value.
  /// </summary>
  public static bool isStop = false;
    public GameObject goat;

    // Use this for initialization
    void Start () {
	 isStop = false;
    }
	
	// Update is called once per frame
	void Update () {
	RaycastHit hit;

        // The direction is world -Z and does not turn with the object; each cast reaches at most
        // 10 units.
        Ray ray = new Ray (transform.position, -Vector3.forward);
        Ray ray1 = new Ray(transform.position, -Vector3.forward);
        Ray ray2 = new Ray(transform.position, -Vector3.forward);
        
        // Each hit rewrites isStop, so after the three casts the flag reflects the last cast that
        // hit.
        if (Physics.Raycast (ray,out hit,10)) {
            Debug.Log("name : "+hit.collider.tag); 
            if(hit.collider.name=="Finish"){
                isStop=true;
            }
            if(hit.collider.name!="Finish"){
                isStop=false;
            }
        }
        if (Physics.Raycast (ray1,out hit,10)) {
            Debug.Log("name : "+hit.collider.tag); 
            if(hit.collider.name=="Finish"){
                isStop=true;
            }
            if(hit.collider.name!="Finish"){
                isStop=false;
            }
        }
        if (Physics.Raycast (ray2,out hit,10)) {
            Debug.Log("name : "+hit.collider.tag); 
            if(hit.collider.name=="Finish"){
                isStop=true;
            }
            if(hit.collider.name!="Finish"){
                isStop=false;
            }
        }
        Vector3 forwardX = transform.TransformDirection(Vector3.forward)*1.5f;
        // Moving the local forward's y by -0.3 or +0.3 before scaling by 1.5 gives the downward
        // and upward variants of the forward debug ray.
        Vector3 forwardXDown = transform.TransformDirection(Vector3.forward.x,Vector3.forward.y-0.3f,Vector3.forward.z)*1.5f;
        Vector3 forwardXUp = transform.TransformDirection(Vector3.forward.x,Vector3.forward.y+0.3f,Vector3.forward.z)*1.5f;
        Debug.DrawRay(transform.position,forwardX, Color.green, 0.2f,true);
        Debug.DrawRay(transform.position,forwardXDown, Color.green, 0.2f,true);
        Debug.DrawRay(transform.position,forwardXUp, Color.green, 0.2f,true);
    }
}
