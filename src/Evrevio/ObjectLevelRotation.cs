/*
 * Snaps the object to world-aligned, unrotated orientation whenever it is enabled.
 */
using FistVR;
using UnityEngine;
namespace Evrevio
{
    public class ObjectLevelRotation : MonoBehaviour
    {
        public void OnEnable()
        {
            transform.rotation = Quaternion.identity;
        }
    }
}
