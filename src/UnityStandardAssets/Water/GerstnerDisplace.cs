/*
 * Reuses Displace's keyword toggling unchanged under another component name.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [RequireComponent (typeof (WaterBase))]
    [ExecuteInEditMode]
    public class GerstnerDisplace : Displace
    {
    }
}
