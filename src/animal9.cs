using UnityEngine;
using System.Collections;

public class animal9 : MonoBehaviour {

   public static bool run = false;
    void OnTriggerEnter(Collider col) {
        if(col.gameObject.tag=="Player"){
            run=true;
           // Every Player entry restarts the 10-second timer, so run lasts 10 seconds from the
           // latest entry.
           StopAllCoroutines();
           StartCoroutine(waitforrun());
        }
    }
    IEnumerator waitforrun(){
         yield return new WaitForSeconds(10);
         run =false;
    }
}
