// Stand-in for iTween's path component: holds a named list of nodes that scripts look up by name.
using System;
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    public static Vector3[] GetPath(string requestedName)
    {
        foreach (iTweenPath path in UnityEngine.Object.FindObjectsOfType<iTweenPath>())
        {
            if (path.enabled && string.Equals(path.pathName, requestedName, StringComparison.OrdinalIgnoreCase))
            {
                return path.nodes.ToArray();
            }
        }
        return null;
    }
}
