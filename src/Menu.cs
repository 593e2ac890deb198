using UnityEngine;

public class Menu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
   /// <summary>
   /// Does nothing when called; PAuseMenu has its own working toMenu.
   /// </summary>
   public void toMenu()
    {
        
    }
}
