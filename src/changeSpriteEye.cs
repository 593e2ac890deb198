using UnityEngine;

/// <summary>
/// Swaps this object's sprite to Eye the first time the player walks into its trigger; it never
/// swaps back.
/// </summary>
public class changeSpriteEye : MonoBehaviour
{
    [SerializeField]
    private Sprite Eye;
    private SpriteRenderer oko;
    bool timer = false;
    float times = 0;
    // Start is called before the first frame update
    void Start()
    {
        oko = GetComponent<SpriteRenderer>();
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            oko.sprite = Eye;
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
