// Stand-in placeholders for plug-in namespaces (DOTween, Unity Ads) that the scripts only name in
// using directives.
namespace DG.Tweening
{
    public class DOTween
    {
    }
}

namespace UnityEngine.Advertisements
{
    public class Advertisement
    {
    }
}
