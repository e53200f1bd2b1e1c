/// <summary>
/// Linea especial para trabajar con uso de matrices
/// </summary>
sealed class LineSegment
{
    /// <summary>
    /// Always exactly two entries, start and end, filled by the constructor.
    /// </summary>
    public TypesPoint.CPointF[] Points = new TypesPoint.CPointF[2];
    public LineSegment(TypesPoint.CPointF PointA,TypesPoint.CPointF PointB)
    {
        Points[0] = PointA;
        Points[1] = PointB;
    }
}
