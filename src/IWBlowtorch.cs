/*
 * Turns the torch's fire object and particle system on only while a grabber holds it with its
 * trigger past half, and off otherwise.
 */
using UnityEngine;

public class IWBlowtorch : IWPickup
{
	public GameObject fire;
	public ParticleSystem particles;
	/// <summary>
	/// Starts true, so the first Update without a pressed trigger counts as a change and switches
	/// the fire and particles off.
	/// </summary>
	bool on = true;

	public override void Update()
	{
		base.Update();
		bool prevOn = on;

		if (grabber)
		{
            if (grabber.GetTrigger() > 0.5f)
			{
				on = true;
			}
			else
			{
				on = false;
			}
		}
		else
		{
			on = false;
		}


        //if on, set on things.
        //if off, set off things.
        if (prevOn != on)
		{
			if (on)
			{
				fire.SetActive(true);
				particles.Play();
			}
			else
			{
				fire.SetActive(false);
				particles.Stop();
			}
		}

	}
}
