/*
 * Turns the player collider's trigger contacts into effects on the attached Player: entering a
 * "slowdown" zone owned by someone else slows that player and leaving it ends the slow, "magnet"
 * contacts are ignored, and any other collider with an ItemView is reported through OnHitItem.
 * Attach must run first, since the slowdown branches read CurPlayer.
 */
using System;
using UnityEngine;

public class PlayerView : MonoBehaviour
{
    public Player CurPlayer { get; protected set; }
    public event Action<ItemActor> OnHitItem;

    public void Attach(Player player)
    {
        this.CurPlayer = player;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "slowdown")
        {
            var ice = other.gameObject.GetComponent<IceArea>();
            if (ice == null)
                return;
            // A zone whose CurPlayer is this same player has no effect on it.
            if (ice.CurPlayer == CurPlayer)
                return;
            CurPlayer.EnterIceArea(ice.SlowDownPercent);
        }
        else if (other.tag == "magnet")
        {
            return;
        }
        else
        {
            var item = other.gameObject.GetComponent<ItemView>();
            if (item && OnHitItem != null)
            {
                OnHitItem(item.Item);
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        // Only leaving an area that slowed the player down on enter ends the slowdown.
        if (other.tag == "slowdown")
        {
            var ice = other.gameObject.GetComponent<IceArea>();
            if (ice != null && ice.CurPlayer != CurPlayer)
            {
                CurPlayer.ExitIceArea();
            }
        }
        else
        {
            return;
        }
    }
}
