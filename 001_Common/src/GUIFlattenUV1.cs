/*
 * Rewrites each vertex's uv1 as its position normalized within the mesh's bounding box, so uv1
 * runs from 0 to 1 across the graphic. The first pass finds the minimum and maximum corners, and
 * the second pass writes the normalized values back.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Graphic))]
public class GUIFlattenUV1 : BaseMeshEffect 
{

    public override void ModifyMesh (VertexHelper vh) 
    {
        if (!IsActive ()) 
        {
            return;
        }
     
        Vector2 first = new Vector2(float.MaxValue, float.MaxValue);
        Vector2 second = new Vector2(float.MinValue, float.MinValue);
        UIVertex uiVertex = new UIVertex();
     
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref uiVertex, i);
            first.x = Mathf.Min(first.x, uiVertex.position.x);
            first.y = Mathf.Min(first.y, uiVertex.position.y);
            second.x = Mathf.Max(second.x, uiVertex.position.x);
            second.y = Mathf.Max(second.y, uiVertex.position.y);
        }
     
        for (int i = 0; i < vh.currentVertCount; i++)
        {
            vh.PopulateUIVertex(ref uiVertex, i);
            // Example: if x spans -50 to 50, a vertex at 0 gets 0.5. When the minimum and maximum
            // are equal, InverseLerp returns 0.
            uiVertex.uv1.x = Mathf.InverseLerp(first.x, second.x, uiVertex.position.x);
            uiVertex.uv1.y = Mathf.InverseLerp(first.y, second.y, uiVertex.position.y);
            vh.SetUIVertex(uiVertex, i);
        }
    }
}
