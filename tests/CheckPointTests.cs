/*
 * Checks the save round trip: a CheckPoint writes the entering player's position to save.dat as
 * x:y:z, and CheckPointManager reads it back on Start when PlayerPrefs Load is 1, or on Update
 * when nahraj is set, and resets it when Load is 0.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class CheckPointTests : SceneTest
{
    readonly Collider2D player = Make<Collider2D>("Player");
    readonly CheckPointManager manager = Make<CheckPointManager>();

    public CheckPointTests() => manager.player = player.transform;

    [Fact]
    public void CheckPointSavesWhereThePlayerEntersAndLoadPutsItBack()
    {
        var checkPoint = Make<CheckPoint>();
        Set(checkPoint, "savePoint", manager);
        checkPoint.gameObject.SendMessage("Start");
        player.transform.position = new Vector3(7.5f, 2, 0);
        checkPoint.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.Equal("7.5:2:0", File.ReadAllText(SavePath).Trim());

        player.transform.position = new Vector3(0, 0, 0);
        PlayerPrefs.SetInt("Load", 1);
        manager.gameObject.SendMessage("Start");
        Assert.Equal(new Vector3(7.5f, 2, 0), player.transform.position);
    }

    [Fact]
    public void NewGamePlacesThePlayerAtTheStartAndResetsTheSave()
    {
        File.WriteAllText(SavePath, "7.5:2:0\n");
        PlayerPrefs.SetInt("Load", 0);
        manager.gameObject.SendMessage("Start");
        // A new game starts at 4.89, -4.4 and writes that position over the old save.
        Assert.Equal(new Vector3(4.89f, -4.4f, 0), player.transform.position);
        Assert.Equal("4.89:-4.4:0", File.ReadAllText(SavePath).Trim());

        File.WriteAllText(SavePath, "1:2:0\n");
        // nahraj makes one Update load the save; the second Update leaves the moved player alone.
        manager.nahraj = true;
        manager.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(1, 2, 0), player.transform.position);
        player.transform.position = new Vector3(0, 0, 0);
        manager.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
    }

    [Fact]
    public void WithNoSaveLoadingThrowsAndThePlayerStays()
    {
        player.transform.position = new Vector3(3, 3, 0);
        // Each test has a new empty save folder from SceneTest, so save.dat is missing here.
        Assert.Throws<FileNotFoundException>(manager.loadFile);
        Assert.Equal(new Vector3(3, 3, 0), player.transform.position);
    }
}
