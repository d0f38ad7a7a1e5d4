/*
 * Recolors a UI graphic's vertices by height, blending from bottomColor at the lowest vertex to
 * topColor at the highest.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient : BaseMeshEffect
{
    public Color32 topColor = Color.white;
    public Color32 bottomColor = Color.black;

    public override void ModifyMesh(VertexHelper helper)
    {
        if (!IsActive() || helper.currentVertCount == 0)
        
            return;
        
        
        List<UIVertex> vertexList = new List<UIVertex>();
        helper.GetUIVertexStream(vertexList);

        // The vertical extent is found from the triangle stream, starting both bounds at the first
        // vertex.
        float bottomY = vertexList[0].position.y;
        float topY = vertexList[0].position.y;

        for (int i = 1; i < vertexList.Count; i++)
        {
            float Y = vertexList[i].position.y;
            if (Y > topY)
            {
                topY = Y;
            }
            else if (Y < bottomY)
            {
                bottomY = Y;
            }
        }

        float height = topY - bottomY;

        UIVertex vertex = new UIVertex();
        for (int i = 0; i < helper.currentVertCount; i++)
        {
            helper.PopulateUIVertex(ref vertex, i);

            // The blend factor is the vertex's fraction of the height. For example, y 10 with
            // bounds 0 and 40 gives 0.25, a quarter of the way toward topColor.
            vertex.color = Color32.Lerp(bottomColor, topColor, (vertex.position.y - bottomY) / height);
            helper.SetUIVertex(vertex, i);
        }
    }
}
