/*
 * Each frame copies a chosen light's forward direction into the WaterBase material as
 * _WorldLightDir, in edit mode as well as play mode, so the water's highlight follows that light.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [RequireComponent (typeof (WaterBase))]
    [ExecuteInEditMode]
    public class SpecularLighting : MonoBehaviour
    {
        public Transform specularLight;
        private WaterBase m_WaterBase;


        public void Start()
        {
            m_WaterBase = (WaterBase)gameObject.GetComponent(typeof(WaterBase));
        }


        public void Update()
        {
            // The cached WaterBase is looked up again whenever the reference is null, not only in
            // Start.
            if (!m_WaterBase)
            {
                m_WaterBase = (WaterBase)gameObject.GetComponent(typeof(WaterBase));
            }

            if (specularLight && m_WaterBase.sharedMaterial)
            {
                m_WaterBase.sharedMaterial.SetVector("_WorldLightDir", specularLight.transform.forward);
            }
        }
    }
}
