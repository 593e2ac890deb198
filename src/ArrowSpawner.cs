using UnityEngine;

/// <summary>
/// Spawns a copy of myArrow at this spawner's position every TimeToSpawn seconds.
/// </summary>
public class ArrowSpawner : MonoBehaviour
{
    public GameObject myArrow;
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
            Instantiate(myArrow, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
            // Resetting to zero drops any overshoot, so intervals drift slightly longer than
            // TimeToSpawn.
            timer = 0;
        }

    }
}
