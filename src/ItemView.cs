/*
 * A moving pickup: it travels in a straight line at its config speed, or homes in on a follow
 * target. It reports hits on players and walls through events, bounces back off walls, and starts
 * following the first magnet it touches.
 */
using System;
using UnityEngine;

public class ItemView : MonoBehaviour
{
    private ItemConfig _curConfig;
    private Vector3 _direction;

    private Rigidbody _rigidBody;
    private SpriteRenderer _sprite;

    private Transform _followTarget;

    public ItemActor Item { get; protected set; }

    private void Awake()
    {
        _rigidBody = GetComponent<Rigidbody>();
        _sprite = GetComponent<SpriteRenderer>();
        _followTarget = null;
    }

    public void Attach(ItemActor item)
    {
        Item = item;
    }

    public void SetFollowTarget(Transform follow)
    {
        _followTarget = follow;
    }

    public void ClearFollowTarget()
    {
        _followTarget = null;
    }

    public void UpdateDisplay(ItemConfig data, Vector3 position, Vector3 diretion)
    {
        _sprite.sprite = Resources.Load<Sprite>(data.ResourceName);
        _rigidBody.position = position;
        _direction = diretion;
        _curConfig = data;
    }

    private void Update()
    {
        if (_followTarget != null)
        {
            var curPos = _rigidBody.position;
            var targetPos = _followTarget.position;
            var dir = (targetPos - curPos).normalized;
            // Homing moves at a fixed 20 units per second along the direction to the target, and
            // does not fix z the way free movement does.
            curPos += dir*Time.deltaTime*20;
            _rigidBody.MovePosition(curPos);
        }
        else
        {
            var pos = _rigidBody.position;
            pos += _direction*Time.deltaTime*_curConfig.MoveSpeed;
            // Free movement keeps the item on the z = -3 plane.
            pos.z = -3;
            _rigidBody.MovePosition(pos);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        var go = other.gameObject;
        var playerView = go.GetComponent<PlayerView>();
        // When a player is hit, no further tag checks run for that collider.
        if (playerView && OnHitPlayer != null)
        {
            OnHitPlayer.Invoke(playerView.CurPlayer);
            return;
        }

        if (go.tag == "wall")
        {
            if (OnHitWall != null)
            {
                OnHitWall.Invoke();
            }
            // Both x and y are negated, so the item goes straight back the way it came: (1, 0.5)
            // becomes (-1, -0.5).
            _direction = new Vector3(-_direction.x, -_direction.y);
            return;
        }

        if (go.tag == "magnet")
        {
            // Only the first magnet is followed; later magnets are ignored until ClearFollowTarget
            // runs.
            if (_followTarget == null)
            {
                _followTarget = go.transform;
            }
        }
    }

    public event Action<Player> OnHitPlayer;
    public event Action OnHitWall;
}
