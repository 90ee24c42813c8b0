/*
 * Remembers the last pickup touched and, while grip is above 0.5, holds it unless another grabber
 * has it; a lower grip lets go. Touching a button calls its Hit.
 */
using UnityEngine;

// A hand of the player inside the submarine.
public class IWGrabber : MonoBehaviour
{
	public string triggerAxis = "Trigger";
	public string gripAxis = "Grip";
	IWPickup touched;
	IWPickup held;

	public float GetTrigger()
	{
		return Input.GetAxis(triggerAxis);
	}

	void OnTriggerEnter(Collider c)
	{
		c.GetComponent<IWButton>()?.Hit();
		touched = c.GetComponent<IWPickup>() ?? touched;
	}

	void Update()
	{
		if (Input.GetAxis(gripAxis) > 0.5f)
		{
			if (!held && touched && !touched.grabber)
			{
				held = touched;
				held.grabber = this;
			}
		}
		else if (held)
		{
			held.grabber = null;
			held = null;
		}
	}
}
