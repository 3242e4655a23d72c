/*
 * Records an airplane's throttle and rigidbody velocity as Chronos snapshots, writes them back on
 * playback and blends two snapshots linearly in between.
 */
using UnityEngine;
using Chronos;

public class AirplaneRecorder : Recorder<AirplaneRecorder.Snapshot>
{
    public struct Snapshot
    {
        public float throttle;
        public Vector3 velocity;
    }

    Airplane airplane;
    Rigidbody _rigidbody;

    /// <summary>
    /// Both components are cached before base.Awake, since CopySnapshot and ApplySnapshot read
    /// them.
    /// </summary>
    protected override void Awake()
    {
        airplane = GetComponent<Airplane>();
        _rigidbody = GetComponent<Rigidbody>();
        base.Awake();
    }

    protected override Snapshot CopySnapshot()
    {
        return new Snapshot
        {
            throttle = airplane._throttle,
            velocity = _rigidbody.velocity
        };
    }

    protected override void ApplySnapshot(Snapshot snapshot)
    {
        airplane._throttle = snapshot.throttle;
        _rigidbody.velocity = snapshot.velocity;
    }

    /// <summary>
    /// With t = 0.5, throttles 0 and 1 give 0.5, and each velocity axis blends the same way.
    /// </summary>
    protected override Snapshot LerpSnapshots(Snapshot from, Snapshot to, float t)
    {
        return new Snapshot
        {
            throttle = Mathf.Lerp(from.throttle, to.throttle, t),
            velocity = Vector3.Lerp(from.velocity, to.velocity, t)
        };
    }
}
