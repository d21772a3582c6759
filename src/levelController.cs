/*
 * Shows its assigned level-win dialog by activating that object.
 */
using UnityEngine;

public class levelController : MonoBehaviour
{
    public GameObject levelWinDialog;

    public void ShowLevelWinDialog()
    {
        levelWinDialog.SetActive(true);
    }
}
