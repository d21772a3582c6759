/*
 * When a collider tagged Player enters this trigger, calls LC.ShowLevelWinDialog, so LC must be
 * assigned.
 */
using UnityEngine;

public class HitHint2 : MonoBehaviour
{
	public levelController LC;


	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
            Debug.Log("Enter In Collider");
			LC.ShowLevelWinDialog();
		}
	}
}
