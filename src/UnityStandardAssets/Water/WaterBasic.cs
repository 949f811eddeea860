/*
 * Scrolls the water material's wave offset over time, in the editor as well as in play mode, by
 * writing a wrapped _WaveOffset vector each frame.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {
        private void Update()
        {
            Renderer renderer = GetComponent<Renderer>();
            if (!renderer)
            {
                return;
            }

            Material mat = renderer.sharedMaterial;
            if (!mat)
            {
                return;
            }

            Vector4 waveSpeed = mat.GetVector("WaveSpeed");
            float waveScale = mat.GetFloat("_WaveScale");

            // Example: at Time.time 100, t is 5; with _WaveScale 0.1 and a WaveSpeed x of 3,
            // offset.x is 1.5 and Repeat wraps it to 0.5.
            float t = (Time.time / 20.0f);

            Vector4 offset = waveSpeed * (t * waveScale);
            Vector4 offsetClamped = new Vector4(Mathf.Repeat(offset.x, 1.0f), Mathf.Repeat(offset.y, 1.0f), Mathf.Repeat(offset.z, 1.0f), Mathf.Repeat(offset.w, 1.0f));
            mat.SetVector("_WaveOffset", offsetClamped);
        }
    }
}
