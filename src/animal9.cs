using UnityEngine;
using System.Collections;

public class animal9 : MonoBehaviour {

   public static bool run = false;
    void OnTriggerEnter(Collider col) {
        if(col.gameObject.tag=="Player"){
            run=true;
           // Every Player entry starts its own 10-second timer. An earlier timer can clear run
           // less than 10 seconds after a later entry.
           StartCoroutine(waitforrun());
        }
    }
    IEnumerator waitforrun(){
         yield return new WaitForSeconds(10);
         run =false;
    }
}
