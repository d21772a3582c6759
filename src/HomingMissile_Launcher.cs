using UnityEngine;

public class HomingMissile_Launcher : MonoBehaviour {

    public GameObject closestTarget;
    public GameObject rocketLauncher;
    public GameObject explosiveDamage;
    public GameObject explosion;
    public GameObject noTarget;
    public GameObject[] enemiesInScene;
    private GameObject nearestEnemy;
    public float velocity;
    public bool enemyFound;


    // Use this for initialization
    void Start ()
    {
        //finding all enemies in scene
        enemiesInScene = GameObject.FindGameObjectsWithTag("Enemy");
        
        //finding that tank from which rocket will be launch
        rocketLauncher = GameObject.FindWithTag("Launcher");
        // Target must be chosen first, since onCompletePart1 reads closestTarget.
        fireRocket();
        onCompletePart1();
    }

    private void LateUpdate()
    {
        fireRocket();
    }

    void onCompletePart1()
    {
        // Aims and sends the missile at the target's position as of now; the 2-second tween
        // ignores later movement.
        transform.LookAt(closestTarget.transform);

        //firing first part of rocket
        iTween.MoveTo(gameObject, iTween.Hash("x", closestTarget.transform.position.x, "y",
            closestTarget.transform.position.y, "z", closestTarget.transform.position.z, "time", 2.0f));
    }

    void fireRocket()
    {
        // Only the first slot is checked; the array is filled once in Start.
        if (enemiesInScene.Length > 0 && enemiesInScene[0] != null)
        {
            closestTarget = findClosestTarget();
            enemyFound = true;
            closestTarget.transform.GetChild(0).gameObject.SetActive(true);
            
        }
        else
        closestTarget = noTarget;

    }

    GameObject findClosestTarget ()
    {
        //Initiall distance will be infinity
        float minimalDistance = Mathf.Infinity;

        //running for loop to iterate between all enemies in game scene
        for (int i = 0; i < enemiesInScene.Length; i++)
        {
            if (enemiesInScene[i] == null)
                continue;
            //magnitude of distance between this launcher and enemies in scene
            float distanceToEnemy = (enemiesInScene[i].transform.position - rocketLauncher.transform.position).sqrMagnitude;

            //if distance between generated enemy and present enemy is less than initial distance, initial distance will become generated enemy distance
            if (distanceToEnemy < minimalDistance)
            {
                nearestEnemy = enemiesInScene[i];
                minimalDistance = distanceToEnemy;
            }
        }

        // Hide every marker, then show only the nearest enemy's; each enemy needs a child at index
        // 0.
        for (int i = 0; i < enemiesInScene.Length; i++)
        {
            if (enemiesInScene[i] != null)
                enemiesInScene[i].transform.GetChild(0).gameObject.SetActive(false);
        }
        nearestEnemy.transform.GetChild(0).gameObject.SetActive(true);

        return nearestEnemy;

    }

    private void OnCollisionEnter(Collision col)
    {
        if (col.transform.CompareTag("Enemy"))
        {
            col.transform.GetComponent<HealthManager>().applyDamage(300);
        }
           

        // nearestEnemy is only set once a target was found, and it may since have been killed.
        if (enemyFound && nearestEnemy != null)
        {
            nearestEnemy.transform.GetChild(0).gameObject.SetActive(false);
        }
        Instantiate(explosiveDamage, transform.position, transform.rotation);
        Instantiate(explosion, transform.position, transform.rotation);
        Destroy(this.gameObject);
    }


    }
