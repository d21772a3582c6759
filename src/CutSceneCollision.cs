/*
 * When a collider tagged "lady" enters this trigger, waits one second, then cross-fades that
 * object's legacy Animation to its "falling" clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CutSceneCollision : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
            if (other.gameObject.CompareTag("lady"))
            {
                StartCoroutine(ShowFalling(other));
            }
    }

    IEnumerator ShowFalling(Collider other)
    {
        yield return new WaitForSeconds(1f);
        other.gameObject.GetComponent<Animation>().CrossFade("falling");
    }
}
