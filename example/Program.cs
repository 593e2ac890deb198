// The start: does the engine's part for the scripts of src/. It builds each scene from the real
// scripts, runs frames, presses keys and makes touches as a person playing would, and prints what
// happens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

// Objects already sent Start; Frame uses it so each GameObject gets Start once, including objects
// created during an earlier frame.
var started = new HashSet<GameObject>();
// Name of the scene waiting to be built; the sceneLoaded handler sets it and Build clears it at
// the end of Frame.
string sceneToBuild = null;
bool quitting = false;
// Kept here because GameObject.Find skips inactive objects, and both start hidden.
GameObject pauseMenuGraphics = null, victoryGraphics = null;
// LoadScene raises sceneLoaded at once, so the handler only records the name; the old objects
// finish the current frame before Build replaces them.
SceneManager.sceneLoaded += (scene, mode) => sceneToBuild = scene.name;
Application.quitting += () => quitting = true;
// Each frame counts as 0.02 s; Time.deltaTime is this times timeScale, so it is 0 while the pause
// menu holds timeScale at 0.
Time.unscaledDeltaTime = 0.02f;

SceneManager.LoadScene("Main Menu");
// This frame runs on an empty scene and then builds the Main Menu; its objects get Start in the
// next frame, which Step supplies.
Frame();
Step("click New Game", () => Get<GameOver>().NewGame());
Step("click the intro's button", () => Get<LoadMain>().NewGame());
var player = GameObject.Find("Player");
var body = player.GetComponent<Rigidbody2D>();
Console.WriteLine($"the player starts at {player.transform.position}");

Input.held.Add("right");
// A pressed key lasts one frame and a held key until cleared, so the second frame runs with right
// held but Jump released.
Input.pressed.Add("Jump");
Frame();
Frame();
Console.WriteLine($"hold right, press Jump: velocity {body.velocity}, Speed {player.GetComponent<Animator>().GetFloat("Speed")}");
Input.held.Clear();
Input.held.Add("left");
Frame();
Input.held.Clear();
Console.WriteLine($"turn left: player scale x {player.transform.localScale.x}, background scale x {GameObject.Find("Background").transform.localScale.x}");

// Nothing moves objects into contact, so the player is placed on the checkpoint by hand before the
// touch; the checkpoint saves where the player stands.
player.transform.position = Get<CheckPoint>().transform.position;
Touch(Get<CheckPoint>(), player);
Console.WriteLine($"touch the CheckPoint: save.dat holds {File.ReadAllText(Application.persistentDataPath + "/save.dat").Trim()}");

int frames = 0;
// FindObjectsOfType skips inactive objects, so the inactive template arrow is never counted; the
// loop stops at the first copy the spawner makes, after about 1.5 s, roughly 75 frames of 0.02 s.
for (; Object.FindObjectsOfType<ArrowFly>().Length == 0; frames++) Frame();
// The copy is made during an Update, so one more frame gives it Start and its first Update before
// its position is printed.
Frame();
var arrow = Object.FindObjectsOfType<ArrowFly>()[0];
Console.WriteLine($"after {frames} frames an arrow flies, at {arrow.transform.position}; it hits the player:");
arrow.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = player.GetComponent<Collider2D>() });

player.transform.position = Get<DieRespawn>().transform.position;
Touch(Get<DieRespawn>(), player);
Console.WriteLine($"touch the spikes: the player is back at {player.transform.position}");

// A negative vertical velocity, passed on as relativeVelocity, makes this a landing, which the
// trampoline answers with trampolineJump, 20 here.
body.velocity = new Vector2(body.velocity.x, -6);
Get<Trampoline>().gameObject.SendMessage("OnCollisionEnter2D",
    new Collision2D { collider = player.GetComponent<Collider2D>(), relativeVelocity = body.velocity });
Console.WriteLine($"land on the trampoline: velocity {body.velocity}");

Input.pressed.Add("Escape");
Frame();
Console.WriteLine($"press Escape: menu shown {pauseMenuGraphics.activeSelf}, time scale {Time.timeScale}");
Get<PAuseMenu>().Resume();
Console.WriteLine($"click Resume: menu shown {pauseMenuGraphics.activeSelf}, time scale {Time.timeScale}");

Step("fall into the GameOver zone", () => Touch(Get<GameOver>(), player));
// LoadGame loads the level with Load set to 1, so the rebuilt CheckPointManager starts the new
// player at the saved checkpoint; the old player was destroyed, hence the new Find.
Step("click Load Game", () => Get<GameOver>().LoadGame());
player = GameObject.Find("Player");
Console.WriteLine($"the player is at the checkpoint {player.transform.position}");

Touch(Get<victory>(), player);
Console.WriteLine($"touch the flag: Victory shown {victoryGraphics.activeSelf}");
Input.pressed.Add("Escape");
Frame();
Step("pause, click Menu", () => Get<PAuseMenu>().toMenu());
// Quit raises Application.quitting, and the first frame of this step ends the process with exit
// code 0.
Step("click Quit", () => Get<SceneLoader>().QuitGame());
return 1; // Quit did not end the run

// Start once for each new object, then FixedUpdate and Update for the active ones; keys pressed
// this frame are released after it, and a loaded scene replaces the objects at its end.
void Frame()
{
    // Active returns a snapshot, so objects made during this frame get no messages until the next,
    // where Start comes first.
    foreach (var gameObject in Active()) if (started.Add(gameObject)) gameObject.SendMessage("Start");
    Send("FixedUpdate");
    Send("Update");
    Input.pressed.Clear();
    // Checked before Build so no scene is built once quitting has been raised.
    if (quitting)
    {
        Console.WriteLine("Application.quitting: the run ends");
        Environment.Exit(0);
    }
    if (sceneToBuild != null) Build();
}

void Send(string message)
{
    // The snapshot can hold objects destroyed earlier in the same pass; the bool conversion skips
    // them.
    foreach (var gameObject in Active()) if (gameObject) gameObject.SendMessage(message);
}

// Every GameObject gets a Transform when made, so collecting Transforms lists each active object
// once.
List<GameObject> Active() => Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).ToList();

// The first active match; throws IndexOutOfRangeException when there is none.
T Get<T>() where T : Object => Object.FindObjectsOfType<T>()[0];

void Touch(Component trigger, GameObject other) => trigger.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());

// The first frame finishes the old scene and builds any scene the click loaded; the second gives
// the new objects Start, FixedUpdate and Update.
void Step(string what, Action click)
{
    Console.WriteLine(what);
    click();
    Frame();
    Frame();
}

void Build()
{
    // includeInactive is true so hidden templates and menus go too; Destroy removes each object
    // from the scene at once.
    foreach (var transform in Object.FindObjectsOfType<Transform>(true)) Object.Destroy(transform.gameObject);
    Console.WriteLine($"scene \"{sceneToBuild}\"");
    switch (sceneToBuild)
    {
        case "Main Menu":
            Add<GameOver>("New Game and Load Game buttons");
            Add<SceneLoader>("Quit button");
            break;
        case "intro":
            Add<LoadMain>("Start button");
            break;
        case "GameOver":
            Add<GameOver>("Restart, Load Game and Exit buttons");
            break;
        // Both level names build the same level; the water respawns into Level1.
        case "finalcopy":
        case "Level1":
            BuildLevel();
            break;
    }
    sceneToBuild = null;
}

void BuildLevel()
{
    var player = Add<PlayerMovement>("Player", 4.89f, -4.4f);
    player.gameObject.tag = "Player";
    player.gameObject.AddComponent<Collider2D>();
    player.gameObject.AddComponent<Animator>();
    Set(player, "jumpingPower", 12f, "trampolineJump", 20f, "rb", player.gameObject.AddComponent<Rigidbody2D>(),
        "background", new GameObject("Background"), "groundCheck", Place("GroundCheck", 4.89f, -4.9f).transform,
        "groundLayer", (LayerMask)(1 << 3));
    // Ground spans y -5.9 to -4.9 on layer 3; the ground check at y -4.9 lies on its top edge, so
    // dy is 0 and OverlapCircle with mask 1 << 3 finds it at any radius.
    var ground = Add<Collider2D>("Ground", 4.89f, -5.4f);
    ground.size = new Vector2(60, 1);
    ground.gameObject.layer = 3;
    var manager = Add<CheckPointManager>("CheckPointManager");
    manager.player = player.transform;
    Set(Add<CheckPoint>("CheckPoint", 20, -4.4f), "savePoint", manager);
    Add<DieRespawn>("Spikes", 30, -4.4f);
    Add<Die>("Water", 40, -6).Respawn = "Level1";
    Add<GameOver>("GameOver zone", 50, -8);
    var arrow = Add<ArrowFly>("Arrow");
    Set(arrow, "speed", 5f);
    // Inactive, so only the spawner's copies get messages and are found as flying arrows.
    arrow.gameObject.SetActive(false);
    Set(Add<ArrowSpawner>("ArrowSpawner", 10, -4), "myArrow", arrow.gameObject, "TimeToSpawn", 1.5f);
    var arrowLeft = Add<ArrowFlyLeft>("ArrowLeft");
    Set(arrowLeft, "speed", 5f);
    arrowLeft.gameObject.SetActive(false);
    Set(Add<ArrowSpawnerLeft>("ArrowSpawnerLeft", 35, -4), "myArrowLeft", arrowLeft.gameObject, "TimeToSpawn", 2f);
    Add<Trampoline>("Trampoline", 25, -4.9f).gameObject.AddComponent<Animator>();
    var mushroom = Add<TrampolineMushroom>("TrampolineMushroom", 45, -4.9f);
    mushroom.gameObject.AddComponent<SpriteRenderer>();
    Set(mushroom, "nonActive", new Sprite { name = "nonActive" }, "Active", new Sprite { name = "Active" });
    var brokenCube = Add<BrokenCube>("BrokenCube", 15, -3);
    brokenCube.anim = brokenCube.gameObject.AddComponent<Animator>();
    brokenCube.gameObject.AddComponent<AudioSource>();
    var kostka = Add<cubeFall>("kostka", 15, -1);
    kostka.gameObject.tag = "kostka";
    kostka.gameObject.AddComponent<Rigidbody2D>();
    kostka.gameObject.AddComponent<AudioSource>();
    Add<TouchAvatar>("Box", 12, -4.4f);
    var rotator = Add<Rotator>("Rotator", 18, -2);
    rotator.gameObject.AddComponent<Animation>();
    rotator.delay = 1;
    Add<hidetoSecond>("Hint", 6, -3).timestohide = 3;
    var eye = Add<changeSpriteEye>("Eye", 22, -3);
    eye.gameObject.AddComponent<SpriteRenderer>();
    Set(eye, "Eye", new Sprite { name = "Eye" });
    victoryGraphics = Place("Victory", 0, 0);
    victoryGraphics.SetActive(false);
    Set(Add<victory>("Flag", 60, -4.4f), "Victory", victoryGraphics);
    pauseMenuGraphics = Place("Pause menu", 0, 0);
    pauseMenuGraphics.SetActive(false);
    Set(Add<PAuseMenu>("PauseMenu"), "MenuGraphics", pauseMenuGraphics);
    Add<Gyzmo>("Gyzmo", 10, -4);
    Send("OnDrawGizmos");
}

GameObject Place(string name, float x, float y)
{
    var gameObject = new GameObject(name);
    gameObject.transform.position = new Vector3(x, y, 0);
    return gameObject;
}

T Add<T>(string name, float x = 0, float y = 0) where T : Component, new() => Place(name, x, y).AddComponent<T>();

// Sets serialized fields as the scene would: field name, value, field name, value...
void Set(object target, params object[] fieldsAndValues)
{
    // Reads name, value pairs; a name with no such field makes GetField return null and SetValue
    // throw.
    for (int i = 0; i < fieldsAndValues.Length; i += 2)
        target.GetType().GetField((string)fieldsAndValues[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .SetValue(target, fieldsAndValues[i + 1]);
}
