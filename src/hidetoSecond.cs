using UnityEngine;

/// <summary>
/// Destroys its object once timestohide seconds of scaled time have passed; a value of 0 or less
/// destroys it on the first frame.
/// </summary>
public class hidetoSecond : MonoBehaviour
{
    public float timestohide;
    private float timer;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
         timer += Time.deltaTime;
        if (timer >= timestohide)
        {
            Destroy(gameObject);
        }
    }
}
