/*
 * Snaps the button transform to its down or up position every frame, following a flag that the
 * subclass stores; Hit only ever sets that flag true.
 */
using UnityEngine;


public abstract class IWButton : MonoBehaviour
{
	public Transform button;
	public Transform upPos;
	public Transform downPos;

	protected abstract bool GetBool();
	protected abstract void SetBool(bool b);

	void Update()
	{
		if (GetBool())
		{
			button.position = downPos.position;
		}
		else
		{
			button.position = upPos.position;
		}
	}


	public  void Hit()
	{
		SetBool(true);
	}
}
