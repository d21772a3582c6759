using UnityEngine;

public class webcontroller : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {
        if (col.transform.CompareTag("Enemy"))
        {
            col.transform.GetComponent<HealthManager>().applyDamage(300f);
        }
        // Destroyed on any collision, not only with enemies, so the web never bounces.
        Object.Destroy(this.gameObject);


    }
}
