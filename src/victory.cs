using UnityEngine;

/// <summary>
/// Shows the Victory object when the player enters the trigger; nothing hides it again.
/// </summary>
public class victory : MonoBehaviour
{
    [SerializeField]
    private GameObject Victory;
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.CompareTag("Player"))
        {
            Victory.SetActive(true);
        }
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
