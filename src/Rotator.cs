using UnityEngine;

public class Rotator : MonoBehaviour
{
    private Animation anim;
    public float delay;
    private float actualTime;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animation>();
    }

    // Update is called once per frame
    void Update()
    {
        // Once delay seconds have passed, the animation restarts whenever it stops, so it loops;
        // the timer stops counting after that.
        if(actualTime >= delay && !anim.isPlaying)
        {
            anim.Play(); 
            return;
        }
        actualTime += Time.deltaTime;  
    }
}
