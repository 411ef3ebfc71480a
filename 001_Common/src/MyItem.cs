/*
 * Animates a mesh as a wave each frame: vertex heights are offset from the first-seen vertex
 * positions by sine terms of time and position, written back to the mesh, and the MeshCollider is
 * replaced so collisions follow the new shape.
 */
using UnityEngine;

public class MyItem : MonoBehaviour {

    public float scale;
    public float speed = 1.0f;
    private Vector3[] baseHeight;
    private bool useOriginal;

    void Update()
    {
        Mesh mesh = GetComponent<MeshFilter>().mesh;

        // Caching the undeformed positions once keeps each frame's offset from piling onto the
        // last.
        if (baseHeight == null)
            baseHeight = mesh.vertices;

        Vector3[] vertices = new Vector3[baseHeight.Length];

        for (int i = 0; i < vertices.Length; i++)
        {
            Vector3 vertex = baseHeight[i];
            if (useOriginal)
            {
                vertex.y += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * scale;
            }
            else
            {
                // With useOriginal false, two half-amplitude waves along x+y and z+y sum to at
                // most scale.
                vertex.y += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y) * (scale * 0.5f) +
                    Mathf.Sin(Time.time * speed + baseHeight[i].z + baseHeight[i].y) * (scale * 0.5f);
            }

            vertices[i] = vertex;
        }

        mesh.vertices = vertices;
        mesh.RecalculateNormals();

        DestroyImmediate(transform.GetComponent<MeshCollider>());
        MeshCollider collider = GetComponent<MeshCollider>();
        if (collider == null)
        {
            collider = gameObject.AddComponent<MeshCollider>();
        }
    }
}
