/*
 * Deploys a bomb through the shared data whenever a collider carrying a bomb component enters this
 * trigger.
 */
using UnityEngine;


public class IWBombChute : MonoBehaviour
{
	private void OnTriggerEnter(Collider c)
	{
		if (c.GetComponent<IWBomb>())
		{
			IWSharedData.Instance.DeployBomb();
		}
	}
}
