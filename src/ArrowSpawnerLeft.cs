using UnityEngine;

/// <summary>
/// Same timing as ArrowSpawner but spawns myArrowLeft.
/// </summary>
public class ArrowSpawnerLeft : MonoBehaviour
{

    public GameObject myArrowLeft;
    [SerializeField]
    private float TimeToSpawn;
    private float timer = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        if (timer >= TimeToSpawn)
        {
            // Spawned with no rotation; direction comes only from the arrow script's movement.
            Instantiate(myArrowLeft, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
            timer = 0;
        }
    }
}
