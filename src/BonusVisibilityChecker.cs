using System.Collections.Generic;
using UnityEngine;

namespace Futbol {
public class BonusVisibilityChecker
{
    private LayerMask obstructionMask;
    private List<VisibilityPoint> debugPoints = new List<VisibilityPoint>();
    // Estructura para almacenar puntos de debug
    private struct VisibilityPoint
    {
        public Vector2 point;
        public bool visible;
    }

    
    public BonusVisibilityChecker(LayerMask mask)
    {
        obstructionMask = mask;

        obstructionMask = LayerMask.GetMask("Obstruction");//para mirilla general
    }

    /// <summary>
    /// Samples a 41 x 41 grid over the overlap of both bounds and returns true at the first sampled
    /// point inside both colliders whose short downward ray finds no obstruction-layer collider, or
    /// finds the bonus collider nearest.
    /// </summary>
    public bool IsBonusVisible(Collider2D mirillaCol, Collider2D bonusCol)
    {
        // Cleared on every call, so the gizmos only ever show the points from the latest check.
        debugPoints.Clear(); // Limpiar puntos anteriores
                             // Calcular el área de intersección entre los bounds
        Bounds commonArea = GetBoundsIntersection(mirillaCol.bounds, bonusCol.bounds);
        // Only a missing overlap yields a zero size. An overlap that only touches along one edge
        // has zero width or height but still passes, and its grid collapses onto a single line.
        if (commonArea.size == Vector3.zero)
        {
            return false; // No hay área de intersección
        }

        // 40 divisiones en cada eje
        int pointsPerAxis = 40;
        // 40 steps per axis give 41 samples per axis, because both loops run to <= pointsPerAxis.
        // For an overlap 2 wide and 1 high, stepX is 0.05 and stepY is 0.025.
        float stepX = commonArea.size.x / pointsPerAxis;
        float stepY = commonArea.size.y / pointsPerAxis;

        // Generar grilla de puntos
        Vector2 startPos = commonArea.min;
        for (int x = 0; x <= pointsPerAxis; x++)
        {
            for (int y = 0; y <= pointsPerAxis; y++)
            {
                Vector2 testPoint = startPos + new Vector2(
                    x * stepX,
                    y * stepY
                );

                // Verificar si está en área de visión compartida
                if (mirillaCol.OverlapPoint(testPoint) &&
                    bonusCol.OverlapPoint(testPoint))
                {
                    // Raycast con ligero offset Y
                    Vector2 rayStart = testPoint + Vector2.up * 0.1f;
                    // The ray starts 0.1 above the point and points straight down, so only
                    // colliders within that 0.1 segment over the point are hit.
                    Vector2 direction = (testPoint - rayStart).normalized;
                    float distance = Vector2.Distance(rayStart, testPoint);

                    // Obtener todos los objetos obstructores en el camino
                    RaycastHit2D[] hits = Physics2D.RaycastAll(rayStart, direction, distance, obstructionMask);

                    // Ordenar los rayos por distancia (opcional, pero útil)
                    
                    if(hits.Length==0){ 
                        // The scan stops at the first clear point, so debugPoints then holds only
                        // the points tested up to this one.
                        debugPoints.Add(new VisibilityPoint { point = testPoint, visible = true });
                        return true;//no hubo colisiion significa libre linea de vista
                    }
                    else{
                    
                    // Sorting by distance makes hits[0] the collider nearest the ray start, which
                    // is the one compared with the bonus.
                    System.Array.Sort(hits, (a, b) => a.distance.CompareTo(b.distance));
                        {
                    // RaycastAll is filtered by obstructionMask, so this can only be true if the
                    // bonus collider sits on a layer inside that mask.
                    bool visible = (hits[0].collider == bonusCol);
                    debugPoints.Add(new VisibilityPoint { point = testPoint, visible = visible });
                    if(visible)
                        return true;
                    else{
                            // Iterar sobre los obstructores
                            foreach (var hit in hits)
                            {
                                // Si entre la mirilla y el bonus no hay nada que ocluya, entonces es visible
                                Bonus bonusScript=hit.collider.GetComponent<Bonus>();
                                if(bonusScript!=null){
                                    if(bonusScript.isNegativePoints)
                                    {
                                        break;
                                    }
                                    continue;// Saltar los bonus para no contarlos como obstrucciones
                                }

                                if (hit)
                                {
                                    break;
                                }

                            
                        }
                    }
                    }
         
                    }
                }
            }
        }

        return false;
    }

    private Bounds GetBoundsIntersection(Bounds a, Bounds b)
    {
        float minX = Mathf.Max(a.min.x, b.min.x);
        float maxX = Mathf.Min(a.max.x, b.max.x);
        float minY = Mathf.Max(a.min.y, b.min.y);
        float maxY = Mathf.Min(a.max.y, b.max.y);

        // The comparison is strict, so bounds that share an edge still count as an overlap of zero
        // width or height.
        if (maxX < minX || maxY < minY)
            return new Bounds(Vector3.zero, Vector3.zero);

        Vector3 center = new Vector3((minX + maxX) / 2, (minY + maxY) / 2, 0);
        Vector3 size = new Vector3(maxX - minX, maxY - minY, 0);

        return new Bounds(center, size);
    }

    // Método para debug
    public void DrawDebugGizmos()
    {
        if (debugPoints == null) return;

        foreach (var item in debugPoints)
        {
            Gizmos.color = item.visible ? Color.green : Color.red;
            Gizmos.DrawSphere(item.point, 0.01f);
        }
    }
}
}
