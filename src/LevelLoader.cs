using UnityEngine;

public class LevelLoader : MonoBehaviour
{

	public Transform[] levelsArray;
    public Vector3[] PlayerPOs;
   

    void Awake()
    {

        // The stored level number is 1-based, so it is shifted down by one to index the array;
        // with no saved value it defaults to 1, the first level.
        Instantiate(levelsArray[PlayerPrefs.GetInt("Selected_level", 1) - 1], new Vector3(0, 0, 0), Quaternion.identity);
        
    }

    // Start is called before the first frame update
    void Start()
    {
       
    }
   
}
