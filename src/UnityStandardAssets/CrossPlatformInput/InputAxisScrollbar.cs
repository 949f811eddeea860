/*
 * Feeds a UI value into the named cross-platform axis, rescaling 0..1 to -1..1: 0 gives -1, 0.5
 * gives 0, and 1 gives 1.
 */
namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : UnityEngine.MonoBehaviour
    {
        public string axis;


        // Update is called once per frame
        private void Update()
        {

        }

        public void HandleInput(float value) {
            CrossPlatformInputManager.SetAxis (axis, value * 2f - 1f);
        }
    }
}
