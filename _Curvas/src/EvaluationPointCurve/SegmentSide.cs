namespace EvaluationPointCurve
{
    /// <summary>
    /// Which of the three passes the vehicle is nearest.
    /// </summary>
    public enum SegmentSide
    {
        Before,
        Current,
        After
    }
}
