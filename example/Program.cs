/*
 * Runs the mod's plugin and components and prints their results. The three arguments place the
 * player's head, which is turned toward the origin where the new objects sit. The label then gets
 * Start and 30 LateUpdate frames.
 */
#:project ../src/CP2077_CAPistols.csproj
// Does the host's part: the mod loader adds the plugin, the engine drives the components.
using Evrevio;
using Evrevio.CP2077_CAPistols;
using FistVR;
using UnityEngine;

new GameObject().AddComponent<CP2077_CAPistolsPlugin>();
Console.WriteLine("OtherLoader: " + string.Join(" | ", OtherLoader.OtherLoader.LastDirectLoad));
// Needs three numeric arguments. If one is missing, this throws IndexOutOfRangeException.
var head = new Transform { position = new Vector3(float.Parse(args[0]), float.Parse(args[1]), float.Parse(args[2])) };
head.LookAt(new Vector3(0, 0, 0));
GM.CurrentPlayerBody.Head = head;
var level = new GameObject();
level.transform.localEulerAngles = new Vector3(30, 45, 10);
level.AddComponent<ObjectLevelRotation>();
// Vector3 is a struct, so facing keeps the angles as they were right after Awake and OnEnable.
var facing = new GameObject().AddComponent<ObjectLookAtPlayer>().transform.localEulerAngles;
var label = new GameObject();
var canvasGroup = label.AddComponent<CanvasGroup>();
label.AddComponent<UILookAtPlayer>().canvasToCheck = label.transform;
label.SendMessage("Start");
for (int frame = 0; frame < 30; frame++)
    label.SendMessage("LateUpdate");
var angles = level.transform.localEulerAngles;
Console.WriteLine($"level: {angles.x} {angles.y} {angles.z}; facing: pitch {facing.x} yaw {facing.y}");
Console.WriteLine($"label: scale {label.transform.localScale.x} alpha {canvasGroup.alpha}");
