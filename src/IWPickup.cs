/*
 * While a grabber holds it, each Update copies the grabber's position and rotation.
 */
using UnityEngine;

public class IWPickup : MonoBehaviour
{
	public IWGrabber grabber;

	public virtual void Update()
	{
		if (grabber)
		{
			transform.position = grabber.transform.position;
			transform.rotation = grabber.transform.rotation;
		}
	}
}
