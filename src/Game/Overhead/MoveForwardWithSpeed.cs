/*
 * Each frame moves the attached Rigidbody along its local down axis, at a speed looked up from the
 * shared constants by the serialized key.
 */
using DT;
using UnityEngine;
using UnityEngine.Serialization;

namespace Game.Overhead {
  public class MoveForwardWithSpeed : MonoBehaviour {
    public enum SpeedKey {
      BasicBullet,
    }

    [SerializeField] private SpeedKey _speedKey;

    private Rigidbody _rigidbody;

    private void Start() {
      _rigidbody = this.GetComponent<Rigidbody>();
    }

    private void Update() {
      // A key with no matching case keeps speed at 0, so the object stays put.
      float movementPerSecond = 0f;
      switch (_speedKey) {
        case SpeedKey.BasicBullet:
          movementPerSecond = OverheadGameConstants.Instance.BasicBulletSpeed;
          break;
      }

      // Speed is per second: at speed 10 and a 0.02 s frame, the body moves 0.2 units.
      _rigidbody.MovePosition(_rigidbody.position + -transform.up * Time.deltaTime * movementPerSecond);
    }
  }
}
