using System;
using System.Collections.Generic;
using _GarnoRa;
using TypesPoint;

namespace EvaluationPointCurve
{
    /// <summary>
    /// Records a curve or a headland from the vehicle's positions. ListPoints holds the fixed
    /// vertices and, last, a free end that follows the vehicle. The free end slides while the
    /// vehicle keeps to the line from the last fixed vertex. It is fixed, and a new free end
    /// started, when the vehicle leaves that line by more than UmbralDistanceToRect, turns by more
    /// than UmbralGradesToRect degrees, or gets further than UmbralDistanceToPointMax from the last
    /// fixed vertex; but only once the free end is UmbralDistanceToPointMin from that vertex.
    /// </summary>
    public class GenerateCurve
    {
        public List<CPointF> ListPoints = new List<CPointF>();
        public double UmbralDistanceToPointMax = 5;
        public double UmbralDistanceToPointMin = 2;
        public double UmbralDistanceToRect = 0.7;
        public double UmbralGradesToRect = 18;
        public float WidthWork = 20;
        /// <summary>
        /// Left and Right record half a working width aside of the vehicle, square to its heading.
        /// </summary>
        public TypeReferToGenerateCurve ReferToGenerateCurve = TypeReferToGenerateCurve.Center;
        private CPointF _PointCurrent;
        private bool _PrimerPuntoInicio = false;

        public void ResetList()
        {
            ListPoints.Clear();
            _PrimerPuntoInicio = false;
        }

        /// <summary>
        /// The first position only becomes the anchor, since its side needs a heading. The first
        /// distinct position after it adds two entries, the anchor and itself. A repeated position
        /// gives no heading and changes nothing.
        /// </summary>
        public CPointF PointCurrent
        {
            get { return _PointCurrent; }
            set
            {
                if (_PrimerPuntoInicio && value.X == _PointCurrent.X && value.Y == _PointCurrent.Y)
                    return;
                CPointF pointLast = _PointCurrent;
                _PointCurrent = value;
                if (!_PrimerPuntoInicio)
                {
                    _PrimerPuntoInicio = true;
                    return;
                }

                float heading = GeometryGua.GetRadianFromTwoPoint(pointLast, _PointCurrent);
                CPointF point = GetPointRefer(_PointCurrent, heading);
                if (ListPoints.Count == 0)
                {
                    ListPoints.Add(GetPointRefer(pointLast, heading));
                    ListPoints.Add(point);
                    return;
                }

                CPointF pointFixed = ListPoints[ListPoints.Count - 2];
                CPointF pointFree = ListPoints[ListPoints.Count - 1];
                bool enRecta = GeometryGua.GetDistanceTwoAbsPointF(pointFixed, point) <= UmbralDistanceToPointMax
                               && GeometryGua.GetDistanceAbsToRect(point, pointFixed, pointFree) <= UmbralDistanceToRect
                               && GeometryGua.GetDeltaAbsRadThreePoint(pointFixed, pointFree, point) <=
                               GeometryGua.ConvertGradesToRad(UmbralGradesToRect);
                if (!enRecta && GeometryGua.GetDistanceTwoAbsPointF(pointFixed, pointFree) >= UmbralDistanceToPointMin)
                    ListPoints.Add(point);
                else
                    ListPoints[ListPoints.Count - 1] = point;
            }
        }

        private CPointF GetPointRefer(CPointF point, float heading)
        {
            switch (ReferToGenerateCurve)
            {
                case TypeReferToGenerateCurve.Left:
                    return GeometryGua.GetNewPointOrgRadLong(point, heading - (float) Math.PI / 2, WidthWork / 2);
                case TypeReferToGenerateCurve.Right:
                    return GeometryGua.GetNewPointOrgRadLong(point, heading + (float) Math.PI / 2, WidthWork / 2);
            }

            return point;
        }
    }
}
