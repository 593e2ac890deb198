/*
 * Keeps the player's checkpoint in save.dat under the persistent data path, as "x:y:z". On Start,
 * a "Load" preference of 0 puts the player at the fixed start point and writes that point to the
 * file, while 1 reads the file and moves the player there.
 */
using System.IO;
using UnityEngine;

public class CheckPointManager : MonoBehaviour
{
    public float X, Y, Z;
    private int newGame;
    public Transform player;
    public bool nahraj;
    private void Start()
    {
        newGame = PlayerPrefs.GetInt("Load", 0); // 0 starts a new game, 1 loads the saved game
        if (newGame == 0)
        {
            player.position = new Vector3(4.89f, -4.4f, Z);
            saveToFile(4.89f,-4.4f, 0);
        }
        else if(newGame == 1)
        {
            loadFile();
        }
    }
    void saveToFile(float x, float y, float z)
    {

        StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/save.dat");
        writer.WriteLine(x.ToString() + ':' + y.ToString() + ':' + z.ToString());
        writer.Close();

    }

    public void NahraJCheckPoint()
    {
        player.position = new Vector3(X, Y, Z);
    }
    public void loadFile()
    {
        StreamReader reader = new StreamReader(Application.persistentDataPath + "/save.dat");
        // Splitting "4.89:-4.4:0" on ':' gives three parts, which are parsed in order into X, Y
        // and Z before the player is moved.
        string[] values = reader.ReadToEnd().Split(char.Parse(":"));
        X = float.Parse(values[0]);
        Y = float.Parse(values[1]);
        Z = float.Parse(values[2]);
        reader.Close();
        NahraJCheckPoint();
    }

    private void Update()
    {
        if (nahraj == true)
        {
            loadFile();
            nahraj = false;
        }
    }
}
