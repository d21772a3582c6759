using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WomanFalling : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(ShowFalling());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

   IEnumerator ShowFalling(){
       // Counted in scaled time from Start, so pausing via timeScale delays the fall.
       yield return new WaitForSeconds(10f);
      gameObject.GetComponent<Animation>().CrossFade("falling");
   }
}
