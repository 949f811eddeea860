// Stand-in for Standard Assets' water base component: only the shared material the water scripts
// read.
using UnityEngine;

namespace UnityStandardAssets.Water
{
    public class WaterBase : MonoBehaviour
    {
        public Material sharedMaterial;
    }
}
