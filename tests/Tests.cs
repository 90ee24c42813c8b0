/*
 * Each test builds its own objects and drives them with the stub clock and input axes. Those and
 * every GameObject are static, so earlier tests' objects keep updating and time keeps adding up;
 * xUnit runs one class's tests one at a time.
 */
using Game.Overhead;
using UnityEngine;
using Xunit;

// One class: the scene is shared.
public class Tests
{
	static T Make<T>() where T : Component, new() => new GameObject().AddComponent<T>();

	[Fact]
	public void HealthLightTurnsRedAndPulsesBelowTheCutoff()
	{
		Make<OverheadGameConstants>();
		var shared = Make<IWSharedData>();
		var light = Make<Light>();
		light.color = new Color { b = 1f };
		light.gameObject.AddComponent<LightColorByHealth>();
		shared.NumberAttached = 2;
		Time.Step(0.25f);
		Assert.Equal((new Color { b = 1f }, 1f), (light.color, light.intensity));
		shared.NumberAttached = 4;
		// Stepping until time is a multiple of 2 works whatever earlier tests added, as sums of
		// 0.25 and 1 stay exact in float.
		do
		{
			Time.Step(0.25f);
		}
		while (Time.time % 2f != 0f);
		Assert.Equal((Color.red, 6.4f), (light.color, System.MathF.Round(light.intensity, 3)));
		// One second later the pulse is expected back at intensity 1.
		Time.Step(1f);
		Assert.Equal(1f, light.intensity);
	}

	[Fact]
	public void BulletFliesDownAndSubmarineSways()
	{
		var constants = Make<OverheadGameConstants>();
		var bullet = Make<MoveForwardWithSpeed>().gameObject.AddComponent<Rigidbody>();
		var sub = Make<MoveSine>().gameObject.AddComponent<Rigidbody>();
		// After one 1-second step the bullet is expected 10 units down, the submarine at full
		// amplitude with both tilts.
		Time.Step(1f);
		Assert.Equal(new(0f, -constants.BasicBulletSpeed, 0f), bullet.position);
		Assert.Equal((new Vector3(constants.SineAmplitudeFactor, 0f, 0f), new Vector3(0f, constants.SubmarineYTilt, -constants.SubmarineZTilt)), (sub.position, sub.transform.rotation.eulerAngles));
	}

	[Fact]
	public void ChuteDeploysOnlyBombs()
	{
		var shared = Make<IWSharedData>();
		var chute = Make<IWBombChute>().gameObject;
		chute.SendMessage("OnTriggerEnter", Make<Collider>());
		Assert.Equal(0, shared.BombsDeployed);
		chute.SendMessage("OnTriggerEnter", Make<IWBomb>().gameObject.AddComponent<Collider>());
		Assert.Equal(1, shared.BombsDeployed);
	}

	[Fact]
	public void BlowtorchBurnsOnlyWhileHeldWithTheTriggerPulled()
	{
		var hand = Make<IWGrabber>().gameObject;
		hand.transform.position = new(1f, 2f, 3f);
		var torch = Make<IWBlowtorch>();
		(torch.fire, torch.particles) = (new(), torch.gameObject.AddComponent<ParticleSystem>());
		void Frame(float trigger, float grip, bool burns)
		{
			(Input.axes["Trigger"], Input.axes["Grip"]) = (trigger, grip);
			Time.Step(0.25f);
			Assert.Equal((burns, burns), (torch.fire.activeSelf, torch.particles.isPlaying));
		}
		// Nothing is held yet, so trigger and grip alone must not burn.
		Frame(1f, 1f, false);
		hand.SendMessage("OnTriggerEnter", torch.gameObject.AddComponent<Collider>());
		// The hand was made first, so each Step updates it before the torch: it grabs, then the
		// torch takes its position in the same frame.
		Frame(1f, 1f, true);
		Assert.Equal(hand.transform.position, torch.transform.position);
		Frame(0.5f, 1f, false);
		Frame(1f, 1f, true);
		// Dropping the grip releases the torch in the hand's Update, clearing its grabber.
		Frame(1f, 0f, false);
		Assert.Null(torch.grabber);
	}

	[Fact]
	public void HandPressesButton()
	{
		var button = Make<IWPressButton>();
		(button.button, button.upPos, button.downPos) = (new(), new() { position = new(0f, 1f, 0f) }, new());
		Time.Step(0.25f);
		Assert.Equal(button.upPos.position, button.button.position);
		Make<IWGrabber>().gameObject.SendMessage("OnTriggerEnter", button.gameObject.AddComponent<Collider>());
		Time.Step(0.25f);
		Assert.Equal(button.downPos.position, button.button.position);
	}
}
