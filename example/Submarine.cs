/*
 * Builds one scene, then runs eight quarter-second frames, scripting the attachment count, grip
 * and trigger per frame and printing the light, submarine, bullet, fire, bomb count and button
 * state after each.
 */
#:project ../src/Game.csproj
// Plays the engine's part: builds one scene with every script, then runs frames.
using Game.Overhead;
using UnityEngine;

T Make<T>() where T : Component, new() => new GameObject().AddComponent<T>();
Make<OverheadGameConstants>();
var shared = Make<IWSharedData>();
var light = Make<Light>();
light.color = new Color { b = 1f };
var sub = light.gameObject;
sub.AddComponent<Rigidbody>();
sub.AddComponent<LightColorByHealth>();
sub.AddComponent<MoveSine>().OnRecycleSetup();
var bullet = Make<MoveForwardWithSpeed>().gameObject.AddComponent<Rigidbody>();
var hand = Make<IWGrabber>().gameObject;
var torch = Make<IWBlowtorch>();
(torch.fire, torch.particles) = (new(), torch.gameObject.AddComponent<ParticleSystem>());
var bomb = Make<IWBomb>().gameObject.AddComponent<Collider>();
var chute = Make<IWBombChute>().gameObject;
var button = Make<IWPressButton>();
(button.button, button.upPos, button.downPos) = (new(), new(), new());

for (int frame = 1; frame <= 8; frame++)
{
	// Integer division gives counts 0, 1, 1, 2, 2, 3, 3, 4; grip is held from frame 2 on, the
	// trigger only in frames 3 and 4.
	shared.NumberAttached = frame / 2;
	(Input.axes["Grip"], Input.axes["Trigger"]) = (frame >= 2 ? 1f : 0f, frame is 3 or 4 ? 1f : 0f);
	if (frame is 2 or 6)
	{
		// The hand touches the torch in frame 2 and the button in frame 6, each through a Collider
		// added just before the message.
		hand.SendMessage("OnTriggerEnter", (frame == 2 ? torch.gameObject : button.gameObject).AddComponent<Collider>());
	}
	if (frame == 4)
	{
		chute.SendMessage("OnTriggerEnter", bomb);
	}
	Time.Step(0.25f);
	System.Console.WriteLine($"{frame}: light {light.color.r}{light.color.g}{light.color.b} x{light.intensity:0.0}, sub x {sub.transform.position.x:0.00}, bullet y {bullet.position.y}, fire {torch.fire.activeSelf}, bombs {shared.BombsDeployed}, button {button.pressed}");
}
