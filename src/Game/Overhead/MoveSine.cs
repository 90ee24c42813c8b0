/*
 * Sways the Rigidbody along world x and tilts it in step, driven by a phase that advances each
 * frame and is randomized on recycle.
 */
using System;
using DT;
using UnityEngine;

namespace Game.Overhead {
  public class MoveSine : MonoBehaviour, IRecycleSetupSubscriber {
    [SerializeField, ReadOnly] private float _sinePosition;
    
    private Rigidbody _rigidbody;

    public void OnRecycleSetup() {
      // A random phase between 0 and 1 starts each recycled object at a different point in the
      // wave.
      _sinePosition = UnityEngine.Random.Range(0f, 1f);
    }

    private void Start() {
      _rigidbody = this.GetComponent<Rigidbody>();
    }

    private void Update() {
      float amp = OverheadGameConstants.Instance.SineAmplitudeFactor;
      float period = OverheadGameConstants.Instance.SinePeriodFactor;
      _sinePosition += Time.deltaTime * period;

      // One phase unit maps to a full 2π turn, so a period factor of 0.5 gives one wave every 2
      // seconds.
      float sine = Mathf.Sin(_sinePosition * 360 * Mathf.Deg2Rad);
      float xSpeed = sine * amp;
      _rigidbody.MovePosition(_rigidbody.position + Vector3.right * xSpeed * Time.deltaTime);
      // Rotation is set outright each frame, tilting about y and z in proportion to the same sine.
      _rigidbody.MoveRotation(
        Quaternion.Euler(0, OverheadGameConstants.Instance.SubmarineYTilt * sine, -OverheadGameConstants.Instance.SubmarineZTilt * sine)
      );
    }
  }
}
