/*
 * An empty PropertyAttribute subclass that adds no members and can mark serialized fields.
 */
using UnityEngine;
namespace MeatKit
{
    public class HideInNormalInspectorAttribute : PropertyAttribute
    {
    }
}
