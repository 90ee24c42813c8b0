/*
 * Marks a pickup as a bomb so the bomb chute can recognise it.
 */
using UnityEngine;

public class IWBomb : IWPickup
{

}
