namespace EvaluationPointCurve
{
    /// <summary>
    /// Result of the nearest-point search on a pass: the nearest distance and the two indices
    /// of the segment, in ascending order.
    /// </summary>
    public class CSearchSeg
    {
        public float DistanceMin;
        public int IndexA;
        public int IndexB;
    }
}
