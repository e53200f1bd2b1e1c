using TypesPoint;

namespace EvaluationPointCurve
{
    /// <summary>
    /// One record of the .ihi file: four Int32 values, in this order.
    /// </summary>
    public struct GuideRecord
    {
        public int indexA;
        public int indexB;
        public int type;
        public TypeCuves typeTraject;
    }
}
