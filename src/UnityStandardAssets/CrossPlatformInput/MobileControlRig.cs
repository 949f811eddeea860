/*
 * Keeps the rig's child controls switched off and makes sure the scene has an EventSystem, so UI
 * input works.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
    [ExecuteInEditMode]
    public class MobileControlRig : MonoBehaviour
    {

        private void OnEnable()
        {

            // Because of ExecuteInEditMode, this also runs in the editor; the check always passes
            // false, so every direct child is deactivated whenever the component is enabled.
            CheckEnableControlRig();
        }


        private void Start()
        {
            // did we already have an event system in the scene?
            // if not we add one and setup the input module for mobile (suitable for touch devices)
            var eventSystem = FindObjectOfType<EventSystem>();
            // An EventSystem is added only when none exists, and an existing one is left as is.
            if (eventSystem == null)
            {
                var eventSystemObject = new GameObject("EventSystem");
                eventSystemObject.AddComponent<EventSystem>();

                eventSystemObject.AddComponent<StandaloneInputModule>();

            }
        }


        private void CheckEnableControlRig()
        {
            EnableControlRig(false);
        }
        private void EnableControlRig(bool enabled)
        {
            foreach (Transform t in transform)
            {
                t.gameObject.SetActive(enabled);

            }
        }
    }
}
