/*
 * Tuning values for the overhead game, published through the static Instance when Awake runs;
 * creating another instance replaces it.
 */
using UnityEngine;

namespace Game.Overhead {
  public class OverheadGameConstants : MonoBehaviour {
    public static OverheadGameConstants Instance;

    public int SubmarineHealth = 5;
    public float BasicBulletSpeed = 10f;
    public float SineAmplitudeFactor = 1f;
    public float SinePeriodFactor = 0.25f;
    public float SubmarineYTilt = 10f;
    public float SubmarineZTilt = 5f;

    private void Awake() {
      Instance = this;
    }
  }
}
