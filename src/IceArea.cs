/*
 * A trigger zone that belongs to a player. SetData sizes its box collider as a cube and stores a
 * slow-down percentage; Switch turns the collider and its particle effect on or off together, and
 * Move repositions it through the rigidbody.
 */
using UnityEngine;

public class IceArea : MonoBehaviour
{
    public ParticleSystem EffectObj;

    private BoxCollider _collider;
    private Rigidbody _rigidbody;

    public float SlowDownPercent { get; protected set; }

    public Player CurPlayer { get; protected set; }

    public bool IsEnable { get; protected set; }

    private void Awake()
    {
        _collider = GetComponent<BoxCollider>();
        _rigidbody = GetComponent<Rigidbody>();
    }

    public void SetData(float size, float slowDownPercent, Player player)
    {
        _collider.size = new Vector3(size, size, size);
        SlowDownPercent = slowDownPercent;
        CurPlayer = player;
    }

    public void Switch(bool value)
    {
        IsEnable = value;
        _collider.enabled = value;
        if (value)
        {
            EffectObj.Play(true);
        }
        else
        {
            // Clearing on stop removes particles already in the air, so the effect disappears at
            // once.
            EffectObj.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
        }
    }

    public void Move(Vector3 pos)
    {
        // MovePosition moves the body through physics rather than teleporting its transform.
        _rigidbody.MovePosition(pos);
    }
}
