// The start plays the editor's part: builds the scene, then plays a frame for each input line.
using System;
using UnityEngine;

var player = new GameObject();
var body = player.AddComponent<Rigidbody2D>();
var controller = player.AddComponent<PlayerController>();
controller.groundDetector = new GameObject().AddComponent<Trigger>();
controller.rightDetector = new GameObject().AddComponent<Trigger>();
var ground = new GameObject().AddComponent<Collider2D>();
var wall = new GameObject().AddComponent<Collider2D>();
var follow = new GameObject().AddComponent<SmoothFollow>();
follow.target = controller.GetComponent<Transform>();
follow.cameraOffset = new Vector3(0f, -1f, 10f);
var camera = follow.GetComponent<Transform>();
float seconds = 1f / (args.Length > 0 ? float.Parse(args[0]) : 60f);
for (string line; (line = Console.ReadLine()) != null;)
{
	Input.keys = line;
	Touch(controller.groundDetector, ground, line.Contains('g'));
	Touch(controller.rightDetector, wall, line.Contains('w'));
	MonoBehaviour.PlayFrame(seconds);
	Console.WriteLine($"player {follow.target.position} facing {follow.target.localScale.X} force {body.force} camera {camera.position}");
}

// Starts or ends the collider's touch of the detector.
static void Touch (Trigger detector, Collider2D other, bool touched) {
	if (touched != detector.IsTriggered())
		detector.SendMessage(touched ? "OnTriggerEnter2D" : "OnTriggerExit2D", other);
}
