// A plain stand-in of the player's cannon, the host's part as "move" is for driving: the tank's gun
// belongs to the tank-controller asset, which is not rebuilt. A shot runs along the player's camera
// aim with the kind of ray HighlightEnemy casts (layer 8 left out; the first collider in the way,
// a wall too, stops it) and takes GameManager.PlayerAttack from the health of the enemy it hits.
// None of the asset's own rules (fire rate, shells, effects) is rebuilt.
using StandIn;
using UnityEngine;

namespace Play
{
    public static class Cannon
    {
        /// <summary>One shot; returns why it cannot be fired, or null.</summary>
        public static string Fire()
        {
            Camera cam = Camera.main;
            if (cam == null) return "no player camera";
            Transform aim = cam.transform;
            if (!Physics.Raycast(aim.position, aim.forward, out RaycastHit hit, Mathf.Infinity, ~(1 << 8)))
            {
                Trace.Line("cannon shot: nothing hit");
                return null;
            }
            // The hit collider, or one of its parents, holds the enemy's health.
            E1health enemy = hit.collider.gameObject.GetComponentInParent<E1health>();
            if (enemy != null) enemy.e1health -= GameManager.PlayerAttack;
            Trace.Line("cannon shot: " + hit.collider.name);
            return null;
        }
    }
}
