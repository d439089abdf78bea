// Does the host's part: builds the "Player" object as its prefab would, then runs one short logic
// sequence through its wrapper, as Varwin's visual logic calls it, printing each result.
using System.Collections;
using UnityEngine;
using Varwin;
using Varwin.Types.Player_02ee52372e1f4808989462dffbeee1a2;

// Builds the player with two hands and a wrapped cube, then drives teleport, grab, drop and
// collision steps through PlayerWrapper in a fixed order, each step starting from the state the
// one before left; the hand checks and the cube position are printed after each grab or drop.
var playerObject = new GameObject();
playerObject.transform.position = new Vector3(1, 0, 1);
var hands = playerObject.AddComponent<HandsController>();
hands.LeftHand = AddHand(new Vector3(0.8f, 1, 1.3f));
hands.RightHand = AddHand(new Vector3(1.2f, 1, 1.3f));
// Added only after its position and hands are set, since its Awake runs inside AddComponent and
// keeps (1, 0, 1) as the start position.
playerObject.AddComponent<Player>();
var player = new PlayerWrapper(playerObject);

var cubeObject = new GameObject();
cubeObject.transform.position = new Vector3(5, 0, 2);
var cubeCollider = cubeObject.AddComponent<Collider>();
var cube = new Wrapper(cubeObject);

// The cube is at (5, 0, 2), so the player moves there, and the next call brings it back to (1, 0,
// 1).
player.TeleportToObject(cube);
Debug.Log($"teleport to object: player at {playerObject.transform.position}");
player.TeleportToStartPosition();
Debug.Log($"return to the starting position: player at {playerObject.transform.position}");

player.ForceGrabObjectInLeftHand(cube);
PrintHands("grab in the left hand");
// The drop methods are iterators and do nothing until Run advances them.
Run(player.ForceDropObjectInLeftHand());
PrintHands("drop from the left hand");
player.ForceGrabObjectInRightHand(cube);
PrintHands("grab in the right hand");
Run(player.ForceDropObjectInRightHand());
PrintHands("drop from the right hand");
player.ForceGrabObjectInLeftHand(cube);
Run(player.ForceDropFromBothHands());
PrintHands("grab in the left hand, drop from both hands");

player.HandsController_1_AnyHandCollided += (hand, wrapperObject) => Debug.Log($"hand collided: {hand} hand with the cube: {wrapperObject == cube}");
hands.LeftHand.gameObject.SendMessage("OnTriggerEnter", cubeCollider);

Debug.Log("grab a text, not an object:");
player.ForceGrabObjectInLeftHand("a text");

Transform AddHand(Vector3 position)
{
    var hand = new GameObject();
    hand.transform.SetParent(playerObject.transform);
    hand.transform.position = position;
    hand.AddComponent<HandCollider>();
    hand.SendMessage("Reset");
    return hand.transform;
}

void PrintHands(string step)
{
    Debug.Log($"{step}: in left hand {player.CheckObjectInLeftHand(cube)}, in right hand {player.CheckObjectInRightHand(cube)}, cube at {cubeObject.transform.position}");
}

void Run(IEnumerator routine)
{
    while (routine.MoveNext())
    {
    }
}
