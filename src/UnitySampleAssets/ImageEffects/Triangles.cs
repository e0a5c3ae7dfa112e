/*
 * Builds and caches meshes that hold totalWidth*totalHeight triangles, one per grid cell, in
 * static fields that every instance shares. GetMeshes returns the cached array when the size
 * matches and every mesh is still alive. Otherwise Cleanup destroys the old meshes and GetMesh
 * rebuilds the grid in chunks. All three corners of a triangle sit on one point, the cell's
 * lower-left corner mapped to -1..1 at z 1. uv tells the three corners apart, and uv2 carries the
 * cell's 0..1 position.
 */
using UnityEngine;

namespace UnitySampleAssets.ImageEffects{
public class Triangles : MonoBehaviour
{
    static int currentTris = 0;
    static int currentWidth = 0;

    private static Mesh[] meshes = null;

    /// <summary>
    /// This is false if any cached mesh has been destroyed, because a destroyed Unity object
    /// compares equal to null.
    /// </summary>
    private static bool HasMeshes()
    {
        if (meshes == null)
            return false;

        foreach (var m in meshes)
        {
            if (null == m)
                return false;
        }
        return true;
    }

    private static void Cleanup()
    {
        if (meshes == null)
            return;

        for (var i = 0; i < meshes.Length; i++)
        {
            if (null != meshes[i])
            {
                DestroyImmediate(meshes[i]);
                meshes[i] = null;
            }
        }
        meshes = null;
    }

    private static Mesh[] GetMeshes(int totalWidth, int totalHeight)
    {
        // Reuse needs the same width and width*height. An empty array counts as valid.
        if (HasMeshes() && currentTris == (totalWidth * totalHeight) && currentWidth == totalWidth)
            return meshes;
        Cleanup();

        // Each mesh holds at most 21666 triangles, or 64998 vertices, which stays under the 65535
        // vertices that 16-bit indices can address.
        int maxTrisInMesh = 65000 / 3;
        var tris = totalWidth * totalHeight;
        currentTris = tris;
        currentWidth = totalWidth;
        // For example, width 200 and height 150 give 30000 triangles and two meshes: 21666
        // triangles from offset 0 and 8334 from offset 21666.
        var meshCount = Mathf.CeilToInt(1.0f * tris / (1.0f * maxTrisInMesh));
        meshes = new Mesh[meshCount];

        var triOffset = 0;
        var meshIndex = 0;

        while (triOffset < tris)
        {
            var mTris = Mathf.FloorToInt(Mathf.Clamp(tris - triOffset, 0, maxTrisInMesh));
            meshes[meshIndex] = GetMesh(mTris, triOffset, totalWidth, totalHeight);
            meshIndex++;
            // The offset moves by the full chunk size because only the last chunk can be shorter.
            triOffset += maxTrisInMesh;
        }

        return meshes;
    }

    private static Mesh GetMesh(int triCount, int triOffset, int totalWidth, int totalHeight)
    {
        var m = new Mesh();
        m.hideFlags = HideFlags.DontSave;
        var verts = new Vector3[triCount * 3];
        var uvs = new Vector2[triCount * 3];
        var uvs2 = new Vector2[triCount * 3];
        var tris = new int[triCount * 3];

        for (var i = 0; i < triCount; i++)
        {
            var i3 = i * 3;
            var idx = triOffset + i;
            // For example, with width 200 and height 150, triangle 21667 lies in column 67 and row
            // 108, so quadX is 0.335, quadY is 0.72 and the vertex is (-0.33, 0.44, 1).
            var quadX = Mathf.Floor((idx % totalWidth)) / totalWidth;
            var quadY = Mathf.Floor((idx / totalWidth)) / totalHeight;
            var v = new Vector3(quadX * 2.0f - 1, quadY * 2.0f - 1, 1.0f);
            verts[i3] = v;
            verts[i3 + 1] = v;
            verts[i3 + 2] = v;
            uvs[i3] = new Vector2(0.0f, 0.0f);
            uvs[i3 + 1] = new Vector2(1.0f, 0.0f);
            uvs[i3 + 2] = new Vector2(0.0f, 1.0f);
            uvs2[i3] = new Vector2(quadX, quadY);
            uvs2[i3 + 1] = new Vector2(quadX, quadY);
            uvs2[i3 + 2] = new Vector2(quadX, quadY);
            tris[i3] = i3;
            tris[i3 + 1] = i3 + 1;
            tris[i3 + 2] = i3 + 2;
        }

        m.vertices = verts;
        m.triangles = tris;
        m.uv = uvs;
        m.uv2 = uvs2;
        return m;
    }
}
}
