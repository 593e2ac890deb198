using System.IO;
using UnityEngine;

public class CheckPoint : MonoBehaviour
{
    [SerializeField]
    CheckPointManager savePoint;
    string destination;
    /// <summary>
    /// Each pass through this trigger overwrites the single save file, so only the latest
    /// checkpoint touched is kept.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            Transform position = collision.GetComponent<Transform>();
            savePoint.X = position.position.x;
            savePoint.Y = position.position.y;
            savePoint.Z = position.position.z;
            // Writes the same x:y:z line that CheckPointManager.loadFile splits on ':' and parses
            // back in that order.
            saveToFile(savePoint.X, savePoint.Y, savePoint.Z);
            // create a save point where I can save x, y and z position of the player into a text file in order to access it from the CheckPointManager
        }
    }
    // saving methode
    void saveToFile(float x, float y, float z)
    {
        Debug.LogWarning(destination);
        // StreamWriter with only a path replaces any earlier contents, so the file always holds
        // one line.
        StreamWriter writer = new StreamWriter(destination); // creating the file
        // ToString uses the current culture, so a locale with ',' decimals writes "4,89:-4,4:0"
        // and loadFile must parse with that same culture.
        writer.WriteLine(x.ToString() + ':' + y.ToString() + ':' + z.ToString()); // inputing position of the player in form (x:y:z)
        writer.Close(); // closing the wriiter

    }
    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so a trigger entered before Start runs would have no path yet.
        destination = Application.persistentDataPath + "/save.dat"; // a path that is created if there was no file there yet

    }

    // Update is called once per frame
    void Update()
    {

    }
}
