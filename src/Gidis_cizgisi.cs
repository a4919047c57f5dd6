/*
 * Draws a closed loop through this object's child transforms as editor gizmos while the object is
 * selected, rebuilding nodes from the current children on each draw.
 */
using UnityEngine;
using System.Collections.Generic;

public class Gidis_cizgisi : MonoBehaviour
{
    public Color lineColor;
    public List<Transform> nodes = new List<Transform>();

    void OnDrawGizmosSelected()
    {
        Gizmos.color = lineColor;
        // GetComponentsInChildren includes this object's own transform, which the loop below
        // skips, and also returns grandchildren.
        Transform[] pathTransforms = GetComponentsInChildren<Transform>();
        nodes = new List<Transform>();

        for (int i = 0; i < pathTransforms.Length; i++)
        {
            if (pathTransforms[i] != transform)
            {
                nodes.Add(pathTransforms[i]);
            }
        }

        for (int i = 0; i < nodes.Count; i++)
        {
            Vector3 currentNode = nodes[i].position;
            Vector3 previousNode = Vector3.zero;

            if (i > 0)
            {
                previousNode = nodes[i - 1].position;
            }
            else if (i == 0 && nodes.Count > i)
            {
                // The first node is joined to the last, closing the loop; with a single node this
                // draws a zero-length line to itself.
                previousNode = nodes[nodes.Count - 1].position;
            }
            Gizmos.DrawLine(previousNode, currentNode);
            Gizmos.DrawWireSphere(currentNode, 0.3f);
        }
    }

    void Start()
    {
   
    }
   
    void Update()
    {
    }
}
