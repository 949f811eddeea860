// Stand-in for the 2D Toolkit (tk2d) types the scripts name: a button they only enable or
// disable (a host presses it by SendMessage of the handler name) and a camera whose resolution
// override they set.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
}

public class tk2dCamera : MonoBehaviour
{
    public tk2dCameraResolutionOverride CurrentResolutionOverride = new tk2dCameraResolutionOverride();
}

public class tk2dCameraResolutionOverride
{
    public enum AutoScaleMode
    {
        // 0 is left for a camera that no script has set.
        StretchToFit = 1
    }

    public AutoScaleMode autoScaleMode;
}
