using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LoadingScript : MonoBehaviour
{

    public Image Loading;

    bool isloadingactive;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (isloadingactive == true)
        {
            Color temp_color = Loading.color;
            // Alpha drops by 0.1 per second, so a fully opaque image takes about ten seconds to
            // fade out; nothing stops it going below zero.
            temp_color.a -= (0.10f * Time.deltaTime);
            Loading.color = temp_color;
           
        }


    }

    public void LoadingTranspaernt()
    {

        // Once set, the fade runs every frame from then on and is never switched back off.
        isloadingactive = true;


    }
}
