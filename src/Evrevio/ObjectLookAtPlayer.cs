/*
 * Once on Awake, turns toward the player's head, then zeroes local pitch and roll so only yaw
 * remains.
 */
using FistVR;
using UnityEngine;
namespace Evrevio
{
    public class ObjectLookAtPlayer : MonoBehaviour
    {
        private void Awake()
        {
            transform.LookAt(GM.CurrentPlayerBody.Head.position);
            transform.localEulerAngles = new Vector3(0f, transform.localEulerAngles.y, 0f);
        }
    }
}
