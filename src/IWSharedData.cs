using UnityEngine;

// What the inside of the submarine and the overhead game share.
public class IWSharedData : MonoBehaviour
{
	public static IWSharedData Instance;
	public int NumberAttached;
	public int BombsDeployed;

	void Awake()
	{
		Instance = this;
	}

	public void DeployBomb()
	{
		BombsDeployed++;
	}
}
