/*
 * Builds a closed ring of NumPoints segments with radius Radius on the attached EdgeCollider2D,
 * and rebuilds it in Update when the point count or radius changes; ExecuteInEditMode makes this
 * run in the editor too.
 */
using UnityEngine;

[RequireComponent(typeof(EdgeCollider2D))]
[ExecuteInEditMode]
public class CircleEdgeCollider2D : MonoBehaviour
{

private EdgeCollider2D EdgeCollider;
private float CurrentRadius;

public float Radius = 1f;
public int NumPoints = 32;

void Start()
{
	CreateCircle();
}

void Update()
{
	if (NumPoints != EdgeCollider.pointCount || CurrentRadius != Radius)
	{
		CreateCircle();
	}
}

void CreateCircle()
{
	var edgePoints = new Vector2[NumPoints + 1]; // +1 to close the circle
	
	EdgeCollider = GetComponent<EdgeCollider2D>();
	for (var pointNum = 0; pointNum <= NumPoints; pointNum++) // <= to close the circle
	{
		// Sin gives x and Cos gives y, so the ring starts at the top and runs clockwise; with 32
		// points, point 8 is at angle π/2, which is (Radius, 0).
		var angle = 2 * Mathf.PI / NumPoints * pointNum;
		edgePoints[pointNum] = new Vector2(Mathf.Sin(angle), Mathf.Cos(angle)) * Radius;
	}
	EdgeCollider.points = edgePoints;
	// Records the radius that was built so Update can detect later edits.
	CurrentRadius = Radius;
}

}
