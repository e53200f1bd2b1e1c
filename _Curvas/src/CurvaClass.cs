/*
 * Keeps, as static state, the guidance geometry for working a field: a recorded AB line, a
 * recorded guide curve and a recorded boundary ("head"). Each is captured point by point through
 * ProcessTypePoint while the machine position arrives through PointCurrentRelative. When a
 * recording ends, its points are copied into a saved list, extended where the mode calls for it,
 * and written to four binary files. They are then turned into three parallel passes (Before,
 * Current, After), spaced one working width apart. CheckChangeSegemntAndThreeParallel tracks which
 * pass the machine is nearest, publishes the active segment and shifts the passes sideways as the
 * machine moves onto a neighbour; the Draw methods render these lists. Nothing is locked, and
 * every member reads or rewrites the same static lists.
 */
using System;
using System.Drawing;
using System.IO;
using EvaluationPointCurve;
using System.Collections.Generic;
using _GarnoRa;
using _OpenGL;
using TypesPoint;

namespace _Curvas
{
    public static partial class CurvaClass
    {
        /// <summary>
        /// Angle, in radians, from the first to the last reference point, and that angle plus a
        /// quarter turn. LoadTargetReference sets both, and the fixed-offset pass builders use the
        /// second as the single sideways direction for every point.
        /// </summary>
        public static float GuieTrajectoryEndR;
        public static float GuieTrajectoryEndPerR;
        /// <summary>
        /// Endpoints of the active guidance segment and its direction as returned by
        /// GetGradesFromTwoPoint (G) and GetRadianFromTwoPoint (R). Only ChangeSegment writes them,
        /// and it raises NewChangeOfSegment at the same time.
        /// </summary>
        public static CPointF SegmentPointB;
        public static CPointF SegmentPointA;
        public static float SegmentTrajectoryG;
        public static float SegmentTrajectoryR;
        /// <summary>
        /// Turn threshold in radians for the pass smoothing in CleanPointsGuieCurveBefore/After.
        /// Both the ControlDoubleA and UmbralCurveGradesToRect setters write it, so whichever ran
        /// last wins. At its default of 0, every turn above zero is smoothed.
        /// </summary>
        private static double ControlDoubleAGuaiaInRad;
        public static bool HeadLineToLeft = true;
        /// <summary>
        /// Chooses how passes are built: Lineal and CurveIden shift the reference rigidly along
        /// GuieTrajectoryEndPerR, while Curve offsets each point along its own segment normal and
        /// then smooths the result.
        /// </summary>
        public static TypeCuves ModoGuia = default(TypeCuves);
        private static double _ControlDoubleA;
        private static double _ControlDoubleB;
        private static double _ControlDoubleC;
        /// <summary>
        /// Smoothing removes a middle point instead of moving it when its two neighbours are closer
        /// than this; it mirrors ControlDoubleB.
        /// </summary>
        private static double _DistanceMinClean;
        /// <summary>
        /// Raised by ChangeSegment whenever the active segment changes; nothing in this class sets
        /// it back to false.
        /// </summary>
        public static bool NewChangeOfSegment = false;
        private static bool _GuieModoA = true;
        private static bool _GuieModoB = true;
        private static bool _GuieModoC = true;
        private static bool _GuieCorrectionA = true;
        private static bool _GuieCorrectionB = true;
        private static float _ExtendGuie = 50.0f;
        private static int _CountCurvesDraw = 2;
        private static int _PassCurrent = 2;
        private static float _AnchoLabor = 20.0f;
        private static float _AlfaGuie = 1;
        /// <summary>
        /// Pass number reported to callers: _ActualNumberOfCurves plus -1, 0 or +1, the offset
        /// applying when the machine is nearest a neighbour pass that was too short to shift onto.
        /// </summary>
        public static int ParallelGuieAbsolute = 0;
        /// <summary>
        /// Net count of sideways pass shifts since the passes were last rebuilt: +1 per shift
        /// toward Before, -1 per shift toward After, and reset to 0 by every full rebuild.
        /// </summary>
        private static int _ActualNumberOfCurves = 0;
        /// <summary>
        /// True while the machine sits nearest a neighbour pass whose first-to-last distance is not
        /// above _ControlDoubleC, so that pass was not made current.
        /// </summary>
        private static bool _IsChnagePath = false;
        private static int _LastOperation = 0;
        /// <summary>
        /// Index pair of the segment last handed to ChangeSegment by the tracker, so ChangeSegment
        /// runs only when the nearest pair changes.
        /// </summary>
        private static int _IndexChnageA = 0;
        private static int _IndexChnageB = 0;
        /// <summary>
        /// Points the three passes are built from, copied from either the saved AB line or the
        /// saved curve.
        /// </summary>
        private static List<CPointF> _ListPointsReference = new List<CPointF>();
        /// <summary>
        /// Recorded boundary points; they drive ThereIsHead and the area and perimeter in
        /// UpdateCalc, and are saved to the .jkl file.
        /// </summary>
        private static List<CPointF> _HeadPoints = new List<CPointF>();
        /// <summary>
        /// Saved AB line: two points once a line recording ends, with both ends pushed out by
        /// ExtendGuie. Saved to .jil.
        /// </summary>
        private static List<CPointF> _ListPointsToSaveSegment = new List<CPointF>();
        /// <summary>
        /// Saved guide curve, written to .lhl. In Lineal and CurveIden mode its ends are extended
        /// when recording ends.
        /// </summary>
        private static List<CPointF> _ListPointsCurveRef = new List<CPointF>();
        private static List<Point> _ListOfPointsToWork = new List<Point>();
        /// <summary>
        /// Records read from and written to .ihi; SelectRectGuiaAB uses their index pairs into
        /// _ListPointsCurveRef.
        /// </summary>
        private static List<GuideRecord> _ListRefer = new List<GuideRecord>();
        /// <summary>
        /// The three parallel passes: Current is the one being followed, and Before and After sit
        /// one working width to either side of it.
        /// </summary>
        private static List<CPointF> _ListPointsGuieCurveBefore = new List<CPointF>();
        private static List<CPointF> _ListPointsGuieCurveCurrent = new List<CPointF>();
        private static List<CPointF> _ListPointsGuieCurveAfter = new List<CPointF>();
        private static Color _GuieLineColor = Color.FromArgb(7857585);
        private static float _GuieLineAnchoLine = 0.3f;
        private static double _GuieLineZoomInfo = 1;
        private static Color _GuieCurveColor = Color.FromArgb(7857585);
        private static float _GuieCurveAnchoLine = 0.3f;
        private static double _GuieCurveZoomInfo = 1;
        private static Color _GuieHeadColor = Color.FromArgb(7857585);
        private static float _GuieHeadAnchoLine = 0.6f;
        private static double _GuieHeadZoomInfo = 1;
        private static Color _GuieParallelColor = Color.FromArgb(7857585);
        private static float _GuieParallelAnchoLine = 0.4f;
        private static double _GuieParallelZoomInfo = 1;
        /// <summary>
        /// Point generators used during recording; the line recording reuses _CurveCurrent, and the
        /// boundary recording uses _HeadCurrent.
        /// </summary>
        private static GenerateCurve _CurveCurrent = new GenerateCurve();
        private static GenerateCurve _HeadCurrent = new GenerateCurve();
        public static bool EnbleClearBackground = false;
        public static int CountPointMax = 300;
        public static double SpeedUmbral = 1.5;
        /// <summary>
        /// Recording flags, set by the Begin cases and cleared by the End cases of ProcessTypePoint
        /// or by the cancel methods. _IsProcessEntity is raised together with each of the others.
        /// </summary>
        private static bool _IsProcessEntity = false;
        private static bool _IsProcessCurve = false;
        private static bool _IsProcessHead = false;
        private static bool _IsProcessLine = false;
        /// <summary>
        /// Outcome of the last load; set false on a missing file or any read error, and also by a
        /// failed save.
        /// </summary>
        private static bool _IsFileOpenOk = false;
        /// <summary>
        /// Work name, and the path prefix built from _PathWorks and that name, to which the four
        /// file extensions are appended.
        /// </summary>
        private static string _PathLabor;
        private static string _PathBack = "temp/";
        private static Point _PointMachine = new Point();
        private static CPointF _PointFCurrent = new CPointF();
        private static double _Grados = 0;
        private static string _PathWorks = "temp/";
        /// <summary>
        /// Set true once a curve or line recording has ended and its passes were built. Cleared by
        /// ClearAllList and by the curve and line Begin cases; IsLineCurveLoad depends on it.
        /// </summary>
        private static bool _Calculate = false;
        /// <summary>
        /// Raised when the tracker finds the machine nearest Before or After.
        /// CheckIfInCurveReference then rebuilds all passes once the machine comes back near the
        /// reference.
        /// </summary>
        private static bool _StartConUnaPasadaAC = false;
        /// <summary>
        /// Results of UpdateCalc.
        /// </summary>
        private static float _Hectareas = 0;
        private static double _Perimetro = 0;

        /// <summary>
        /// Each Umbral property reads and writes the matching setting on the curve or boundary
        /// generator; no copy is kept here.
        /// </summary>
        public static double UmbralCurveDistanceToPointMax
        {
            get { return _CurveCurrent.UmbralDistanceToPointMax; }
            set { _CurveCurrent.UmbralDistanceToPointMax = value; }
        }

        public static double UmbralHeadDistanceToPointMax
        {
            get { return _HeadCurrent.UmbralDistanceToPointMax; }
            set { _HeadCurrent.UmbralDistanceToPointMax = value; }
        }

        public static double UmbralCurveDistanceToPointMin
        {
            get { return _CurveCurrent.UmbralDistanceToPointMin; }
            set { _CurveCurrent.UmbralDistanceToPointMin = value; }
        }

        public static double UmbralHeadDistanceToPointMin
        {
            get { return _HeadCurrent.UmbralDistanceToPointMin; }
            set { _HeadCurrent.UmbralDistanceToPointMin = value; }
        }

        public static double UmbralCurveDistanceToRect
        {
            get { return _CurveCurrent.UmbralDistanceToRect; }
            set { _CurveCurrent.UmbralDistanceToRect = value; }
        }

        public static double UmbralHeadDistanceToRect
        {
            get { return _HeadCurrent.UmbralDistanceToRect; }
            set { _HeadCurrent.UmbralDistanceToRect = value; }
        }

        public static double UmbralCurveGradesToRect
        {
            get { return _CurveCurrent.UmbralGradesToRect; }
            set
            {
                _CurveCurrent.UmbralGradesToRect = value;
                // Also re-derives the smoothing threshold used by the pass cleaners, overwriting
                // any value set through ControlDoubleA.
                ControlDoubleAGuaiaInRad = GeometryGua.ConvertGradesToRad(value);
            }
        }

        public static double UmbralHeadGradesToRect
        {
            get { return _HeadCurrent.UmbralGradesToRect; }
            set { _HeadCurrent.UmbralGradesToRect = value; }
        }

        public static bool GuieModoA
        {
            get { return _GuieModoA; }
            set { _GuieModoA = value; }
        }

        public static bool GuieModoB
        {
            get { return _GuieModoB; }
            set { _GuieModoB = value; }
        }

        public static bool GuieModoC
        {
            get { return _GuieModoC; }
            set { _GuieModoC = value; }
        }

        public static bool GuieCorrectionA
        {
            get { return _GuieCorrectionA; }
            set { _GuieCorrectionA = value; }
        }

        public static bool GuieCorrectionB
        {
            get { return _GuieCorrectionB; }
            set { _GuieCorrectionB = value; }
        }

        /// <summary>
        /// Changing the extension immediately rebuilds the passes from _ListPointsReference for the
        /// current mode. This resets the pass count to 0, and the new length only affects ends
        /// extended later.
        /// </summary>
        public static float ExtendGuie
        {
            get { return _ExtendGuie; }
            set
            {
                _ExtendGuie = value;
                switch (ModoGuia)
                {
                    case TypeCuves.Lineal:
                    case TypeCuves.CurveIden:
                        CorrectSegemnt_CurvesI();
                        break;
                    case TypeCuves.Curve:
                        CorrectSegemnt_CurveLin();
                        break;
                }
            }
        }

        public static int CountCurvesDraw
        {
            get { return _CountCurvesDraw; }
            set { _CountCurvesDraw = value; }
        }

        public static int PassCurrent
        {
            get { return _PassCurrent; }
            set { _PassCurrent = value; }
        }

        /// <summary>
        /// Working width. It sets the spacing between the three passes, the return threshold in
        /// CheckIfInCurveReference and the width given to both generators. Setting it does not
        /// rebuild passes that already exist.
        /// </summary>
        public static float AnchoLabor
        {
            get { return _AnchoLabor; }
            set
            {
                _AnchoLabor = value;
                _CurveCurrent.WidthWork = _AnchoLabor;
                _HeadCurrent.WidthWork = _AnchoLabor;
            }
        }

        /// <summary>
        /// Smoothing turn angle, passed through ConvertGradesToRad into ControlDoubleAGuaiaInRad,
        /// which UmbralCurveGradesToRect also writes.
        /// </summary>
        public static double ControlDoubleA
        {
            get { return _ControlDoubleA; }
            set
            {
                _ControlDoubleA = value;
                ControlDoubleAGuaiaInRad = GeometryGua.ConvertGradesToRad(value);
            }
        }

        /// <summary>
        /// Minimum neighbour distance for smoothing; also stored into _DistanceMinClean, which the
        /// cleaners read.
        /// </summary>
        public static double ControlDoubleB
        {
            get { return _ControlDoubleB; }
            set
            {
                _ControlDoubleB = value;
                _DistanceMinClean = _ControlDoubleB;
            }
        }

        /// <summary>
        /// Minimum first-to-last length a neighbour pass needs before the tracker shifts the passes
        /// onto it.
        /// </summary>
        public static double ControlDoubleC
        {
            get { return _ControlDoubleC; }
            set { _ControlDoubleC = value; }
        }

        public static float AlfaGuie
        {
            get { return _AlfaGuie; }
            set { _AlfaGuie = value; }
        }

        public static void SaveInfoCurve()
        {
        }

        public static void GetInfoCurve()
        {
        }

        /// <summary>
        /// Finds the point of the Before pass nearest the machine position. It returns that
        /// distance plus an index pair: the winner and the index that was best just before it
        /// (index 1 when point 0 wins throughout), lower index first. The pair need not be
        /// neighbours: distances 5, 3, 4, 1 end with posMin 3 and posMinB 1, giving IndexA 1,
        /// IndexB 3 and DistanceMin 1. With fewer than two points, the CSearchSeg is returned as
        /// constructed.
        /// </summary>
        public static CSearchSeg GetInfoGuieBefore()
        {
            CSearchSeg infoSeg = new CSearchSeg();
            if (_ListPointsGuieCurveBefore.Count > 1)
            {
                int posMin = 0;
                int posMinB = 1;
                float minDistance = (float) Math.Sqrt(Math.Pow(_ListPointsGuieCurveBefore[0].Y - _PointFCurrent.Y, 2) +
                                                      Math.Pow(_ListPointsGuieCurveBefore[0].X - _PointFCurrent.X, 2));
                minDistance = Math.Abs(minDistance);
                for (int cont = 1; cont < _ListPointsGuieCurveBefore.Count; cont++)
                {
                    float distanceTemp =
                        (float) Math.Sqrt(Math.Pow(_ListPointsGuieCurveBefore[cont].Y - _PointFCurrent.Y, 2) +
                                          Math.Pow(_ListPointsGuieCurveBefore[cont].X - _PointFCurrent.X, 2));
                    distanceTemp = Math.Abs(distanceTemp);
                    if (distanceTemp < minDistance)
                    {
                        // The old best becomes the second index, so posMinB holds the previous
                        // winner rather than the second-closest point.
                        posMinB = posMin;
                        minDistance = distanceTemp;
                        posMin = cont;
                    }
                }

                infoSeg.DistanceMin = minDistance;
                // Ordered so that IndexA is below IndexB, giving a segment in list direction.
                if (posMin > posMinB)
                {
                    infoSeg.IndexA = posMinB;
                    infoSeg.IndexB = posMin;
                }
                else
                {
                    infoSeg.IndexA = posMin;
                    infoSeg.IndexB = posMinB;
                }
            }

            return infoSeg;
        }

        /// <summary>
        /// Same nearest-point search as GetInfoGuieBefore, run over the Current pass.
        /// </summary>
        public static CSearchSeg GetInfoGuieCurrent()
        {
            CSearchSeg infoSeg = new CSearchSeg();
            if (_ListPointsGuieCurveCurrent.Count > 1)
            {
                int posMin = 0;
                int posMinB = 1;
                float minDistance =
                    (float) Math.Sqrt(Math.Pow(_ListPointsGuieCurveCurrent[0].Y - _PointFCurrent.Y, 2) +
                                      Math.Pow(_ListPointsGuieCurveCurrent[0].X - _PointFCurrent.X, 2));
                minDistance = Math.Abs(minDistance);
                for (int cont = 1; cont < _ListPointsGuieCurveCurrent.Count; cont++)
                {
                    float distanceTemp =
                        (float) Math.Sqrt(Math.Pow(_ListPointsGuieCurveCurrent[cont].Y - _PointFCurrent.Y, 2) +
                                          Math.Pow(_ListPointsGuieCurveCurrent[cont].X - _PointFCurrent.X, 2));
                    distanceTemp = Math.Abs(distanceTemp);
                    if (distanceTemp < minDistance)
                    {
                        posMinB = posMin;
                        minDistance = distanceTemp;
                        posMin = cont;
                    }
                }

                infoSeg.DistanceMin = minDistance;
                if (posMin > posMinB)
                {
                    infoSeg.IndexA = posMinB;
                    infoSeg.IndexB = posMin;
                }
                else
                {
                    infoSeg.IndexA = posMin;
                    infoSeg.IndexB = posMinB;
                }
            }

            return infoSeg;
        }

        /// <summary>
        /// Same nearest-point search as GetInfoGuieBefore, run over the After pass.
        /// </summary>
        public static CSearchSeg GetInfoGuieAfter()
        {
            CSearchSeg infoSeg = new CSearchSeg();
            if (_ListPointsGuieCurveAfter.Count > 1)
            {
                int posMin = 0;
                int posMinB = 1;
                float minDistance = (float) Math.Sqrt(Math.Pow(_ListPointsGuieCurveAfter[0].Y - _PointFCurrent.Y, 2) +
                                                      Math.Pow(_ListPointsGuieCurveAfter[0].X - _PointFCurrent.X, 2));
                minDistance = Math.Abs(minDistance);
                for (int cont = 1; cont < _ListPointsGuieCurveAfter.Count; cont++)
                {
                    float distanceTemp =
                        (float) Math.Sqrt(Math.Pow(_ListPointsGuieCurveAfter[cont].Y - _PointFCurrent.Y, 2) +
                                          Math.Pow(_ListPointsGuieCurveAfter[cont].X - _PointFCurrent.X, 2));
                    distanceTemp = Math.Abs(distanceTemp);
                    if (distanceTemp < minDistance)
                    {
                        posMinB = posMin;
                        minDistance = distanceTemp;
                        posMin = cont;
                    }
                }

                infoSeg.DistanceMin = minDistance;
                if (posMin > posMinB)
                {
                    infoSeg.IndexA = posMinB;
                    infoSeg.IndexB = posMin;
                }
                else
                {
                    infoSeg.IndexA = posMin;
                    infoSeg.IndexB = posMinB;
                }
            }

            return infoSeg;
        }

        /// <summary>
        /// Same nearest-point search, run over the reference itself; CheckIfInCurveReference uses
        /// only its distance.
        /// </summary>
        public static CSearchSeg GetInfoGuieReference()
        {
            CSearchSeg infoSeg = new CSearchSeg();
            if (_ListPointsReference.Count > 1)
            {
                int posMin = 0;
                int posMinB = 1;
                float minDistance = (float) Math.Sqrt(Math.Pow(_ListPointsReference[0].Y - _PointFCurrent.Y, 2) +
                                                      Math.Pow(_ListPointsReference[0].X - _PointFCurrent.X, 2));
                minDistance = Math.Abs(minDistance);
                for (int cont = 1; cont < _ListPointsReference.Count; cont++)
                {
                    float distanceTemp = (float) Math.Sqrt(Math.Pow(_ListPointsReference[cont].Y - _PointFCurrent.Y, 2) +
                                                           Math.Pow(_ListPointsReference[cont].X - _PointFCurrent.X, 2));
                    distanceTemp = Math.Abs(distanceTemp);
                    if (distanceTemp < minDistance)
                    {
                        posMinB = posMin;
                        minDistance = distanceTemp;
                        posMin = cont;
                    }
                }

                infoSeg.DistanceMin = minDistance;
                if (posMin > posMinB)
                {
                    infoSeg.IndexA = posMinB;
                    infoSeg.IndexB = posMin;
                }
                else
                {
                    infoSeg.IndexA = posMin;
                    infoSeg.IndexB = posMinB;
                }
            }

            return infoSeg;
        }

        /// <summary>
        /// Publishes a new active segment A→B with its direction in both units and flags the change
        /// for readers of NewChangeOfSegment.
        /// </summary>
        private static void ChangeSegment(CPointF pointA, CPointF pointB)
        {
            SegmentPointA = pointA;
            SegmentPointB = pointB;
            SegmentTrajectoryG = GeometryGua.GetGradesFromTwoPoint(SegmentPointA, SegmentPointB);
            SegmentTrajectoryR = GeometryGua.GetRadianFromTwoPoint(SegmentPointA, SegmentPointB);
            NewChangeOfSegment = true;
        }

        /// <summary>
        /// Per position update, picks the pass whose nearest point is closest to _PointFCurrent and
        /// publishes that pass's segment if its index pair changed. When the winner is a neighbour,
        /// it either rotates the passes or reports the offset through dif. For example, with Before
        /// nearest and its length above _ControlDoubleC, After takes Current, Current takes Before
        /// and a fresh Before is built one width further out. The count rises from 0 to 1, so
        /// ParallelGuieAbsolute becomes 1.
        /// </summary>
        public static void CheckChangeSegemntAndThreeParallel()
        {
            try
            {
                // Without at least two reference points there are no passes to compare.
                if (_ListPointsReference.Count > 1)
                {
                    int dif = 0;
                    
                    SegmentSide whoIs = SegmentSide.Current;
                    CSearchSeg infoAfter = new CSearchSeg(), infoCurrent = new CSearchSeg(), infoBefore;
                    infoBefore = GetInfoGuieBefore();
                    infoCurrent = GetInfoGuieCurrent();
                    infoAfter = GetInfoGuieAfter();
                    // Comparisons are strict, so equal distances fall through to the After branch.
                    if (infoBefore.DistanceMin < infoCurrent.DistanceMin && infoBefore.DistanceMin < infoAfter.DistanceMin)
                    {
                        whoIs = SegmentSide.Before;
                        if (_IndexChnageA != infoBefore.IndexA || _IndexChnageB != infoBefore.IndexB)
                        {
                            _IndexChnageA = infoBefore.IndexA;
                            _IndexChnageB = infoBefore.IndexB;
                            ChangeSegment(_ListPointsGuieCurveBefore[infoBefore.IndexA],
                                _ListPointsGuieCurveBefore[infoBefore.IndexB]);
                        }
                    }
                    else if (infoCurrent.DistanceMin < infoBefore.DistanceMin && infoCurrent.DistanceMin < infoAfter.DistanceMin)
                    {
                        whoIs = SegmentSide.Current;
                        if (_IndexChnageA != infoCurrent.IndexA || _IndexChnageB != infoCurrent.IndexB)
                        {
                            _IndexChnageA = infoCurrent.IndexA;
                            _IndexChnageB = infoCurrent.IndexB;
                            ChangeSegment(_ListPointsGuieCurveCurrent[infoCurrent.IndexA],
                                _ListPointsGuieCurveCurrent[infoCurrent.IndexB]);
                        }
                    }
                    else
                    {
                        whoIs = SegmentSide.After;
                        if (_IndexChnageA != infoAfter.IndexA || _IndexChnageB != infoAfter.IndexB)
                        {
                            _IndexChnageA = infoAfter.IndexA;
                            _IndexChnageB = infoAfter.IndexB;
                            ChangeSegment(_ListPointsGuieCurveAfter[infoAfter.IndexA],
                                _ListPointsGuieCurveAfter[infoAfter.IndexB]);
                        }
                    }

                    // Any neighbour win, shifted or not, arms the return-to-reference check in
                    // CheckIfInCurveReference.
                    if (whoIs != SegmentSide.Current)
                    {
                        _StartConUnaPasadaAC = true;
                        switch (whoIs)
                        {
                            case SegmentSide.Before:
                                // Only a neighbour whose first-to-last distance exceeds
                                // _ControlDoubleC becomes the current pass. A shorter one leaves
                                // the lists alone, and dif reports the side instead.
                                if (GeometryGua.GetDistanceTwoAbsPointF(_ListPointsGuieCurveBefore[0],
                                        _ListPointsGuieCurveBefore[_ListPointsGuieCurveBefore.Count - 1]) > _ControlDoubleC)
                                {
                                    dif = 0;
                                    _ActualNumberOfCurves += 1;
                                    _IsChnagePath = false;
                                    // Rotation toward Before: old Current becomes After and old
                                    // Before becomes Current, and only then is the new outer
                                    // Before generated from it. Generating first would offset from
                                    // the old pass.
                                    _ListPointsGuieCurveAfter.Clear();
                                    _ListPointsGuieCurveAfter.AddRange(_ListPointsGuieCurveCurrent);
                                    _ListPointsGuieCurveCurrent.Clear();
                                    _ListPointsGuieCurveCurrent.AddRange(_ListPointsGuieCurveBefore);
                                    // Fixed modes translate rigidly; Curve mode offsets point by
                                    // point and then smooths the new pass.
                                    switch (ModoGuia)
                                    {
                                        case TypeCuves.Lineal:
                                        case TypeCuves.CurveIden:
                                            CorrectSegemnt_LineFixed();
                                            break;
                                        case TypeCuves.Curve:
                                            CorrectSegemnt_Line();
                                            CleanPointsGuieCurveBefore();
                                            break;
                                    }
                                }
                                else
                                {
                                    dif = 1;
                                    _IsChnagePath = true;
                                }
                                break;
                            case SegmentSide.After:
                                if (GeometryGua.GetDistanceTwoAbsPointF(_ListPointsGuieCurveAfter[0],
                                        _ListPointsGuieCurveAfter[_ListPointsGuieCurveAfter.Count - 1]) > _ControlDoubleC)
                                {
                                    _IsChnagePath = false;
                                    dif = 0;
                                    _ActualNumberOfCurves -= 1;
                                    // Mirror of the Before case: Current moves to Before, After
                                    // becomes Current and a new After is generated from it,
                                    // lowering the count.
                                    _ListPointsGuieCurveBefore.Clear();
                                    _ListPointsGuieCurveBefore.AddRange(_ListPointsGuieCurveCurrent);
                                    _ListPointsGuieCurveCurrent.Clear();
                                    _ListPointsGuieCurveCurrent.AddRange(_ListPointsGuieCurveAfter);
                                    switch (ModoGuia)
                                    {
                                        case TypeCuves.Lineal:
                                        case TypeCuves.CurveIden:
                                            CorrectSegemnt_HeadFixed();
                                            break;
                                        case TypeCuves.Curve:
                                            CorrectSegemnt_Head();
                                            CleanPointsGuieCurveAfter();
                                            break;
                                    }
                                }
                                else
                                {
                                    dif = -1;
                                    _IsChnagePath = true;
                                }
                                break;
                        }
                    }

                    // For example, a count of 2 with a too-short After neighbour nearest gives 2 +
                    // (-1) = 1.
                    ParallelGuieAbsolute = _ActualNumberOfCurves + dif;
                }
            }
            catch
            {
                return;
            }
        }
        
        public static Color GuieLineColor
        {
            get { return _GuieLineColor; }
            set { _GuieLineColor = value; }
        }

        public static float GuieLineAnchoLine
        {
            get { return _GuieLineAnchoLine; }
            set { _GuieLineAnchoLine = value; }
        }

        public static double GuieLineZoomInfo
        {
            get { return _GuieLineZoomInfo; }
            set { _GuieLineZoomInfo = value; }
        }

        public static Color GuieCurveColor
        {
            get { return _GuieCurveColor; }
            set { _GuieCurveColor = value; }
        }

        public static float GuieCurveAnchoLine
        {
            get { return _GuieCurveAnchoLine; }
            set { _GuieCurveAnchoLine = value; }
        }

        public static double GuieCurveZoomInfo
        {
            get { return _GuieCurveZoomInfo; }
            set { _GuieCurveZoomInfo = value; }
        }

        public static Color GuieHeadColor
        {
            get { return _GuieHeadColor; }
            set { _GuieHeadColor = value; }
        }

        public static float GuieHeadAnchoLine
        {
            get { return _GuieHeadAnchoLine; }
            set { _GuieHeadAnchoLine = value; }
        }

        public static double GuieHeadZoomInfo
        {
            get { return _GuieHeadZoomInfo; }
            set { _GuieHeadZoomInfo = value; }
        }

        public static Color GuieParallelColor
        {
            get { return _GuieParallelColor; }
            set { _GuieParallelColor = value; }
        }

        public static float GuieParallelAnchoLine
        {
            get { return _GuieParallelAnchoLine; }
            set { _GuieParallelAnchoLine = value; }
        }

        public static double GuieParallelZoomInfo
        {
            get { return _GuieParallelZoomInfo; }
            set { _GuieParallelZoomInfo = value; }
        }

        public static bool IsProcessEntity
        {
            get { return _IsProcessEntity; }
        }

        public static bool IsProcessCurve
        {
            get { return _IsProcessCurve; }
        }

        public static bool IsProcessHead
        {
            get { return _IsProcessHead; }
        }

        public static bool IsProcessLine
        {
            get { return _IsProcessLine; }
        }

        public static bool IsFileOpenOk
        {
            get { return _IsFileOpenOk; }
        }

        /// <summary>
        /// Starts an empty work under the given name: points the save path at it, stops any
        /// recording, and clears every list and the pass counts. No file is written until the next
        /// recording ends.
        /// </summary>
        public static void CreateNewWork(string file)
        {
            _PathLabor = file;
            // The prefix to which .jkl, .jil, .lhl and .ihi are appended.
            _PathBack = _PathWorks + @"\" + _PathLabor;
            CancelAllProcessOfLoad();
            ClearAllList();
            ParallelGuieAbsolute = 0;
            _ActualNumberOfCurves = 0;
        }

        public static string FileName
        {
            get { return _PathLabor; }
        }

        public static Point PositionMachine
        {
            get { return _PointMachine; }
            set { _PointMachine = value; }
        }

        public static double Grados
        {
            get { return _Grados; }
            set { _Grados = value; }
        }

        /// <summary>
        /// Machine position in guidance coordinates; every nearest-point search and the tracker
        /// measure from it.
        /// </summary>
        public static CPointF PointCurrentRelative
        {
            get { return _PointFCurrent; }
            set
            {
                _PointFCurrent = value;
                // During a line recording the last point follows the machine, so the list stays
                // [fixed start, current position]. LineBegin seeded two points, so this index is
                // 1.
                if (_IsProcessLine)
                    _CurveCurrent.ListPoints[_CurveCurrent.ListPoints.Count - 1] = _PointFCurrent;
                // Curve and boundary recordings hand the position to their generator instead.
                if (_IsProcessCurve)
                    _CurveCurrent.PointCurrent = _PointFCurrent;
                if (_IsProcessHead)
                    _HeadCurrent.PointCurrent = _PointFCurrent;
            }
        }

        public static string PathWorks
        {
            get { return _PathWorks; }
            set
            {
                // Creates the folder if it is missing and rebuilds _PathBack, so later loads and
                // saves use the new folder.
                _PathWorks = value;
                if (!Directory.Exists(_PathWorks))
                    Directory.CreateDirectory(_PathWorks);
                _PathBack = _PathWorks + @"\" + _PathLabor;
            }
        }

        /// <summary>
        /// Loads a saved work: clears every list, then reads boundary, AB line, curve and records
        /// in that order, but only if all four files exist, and recomputes area and perimeter.
        /// Returns false on a missing file or any read error, in which case the lists may be partly
        /// filled. It does not build passes; LoadLineGuie or LoadCurveGuie does that.
        /// </summary>
        public static bool LoadListsFromFile(string file)
        {
            _PathLabor = file;
            _PathBack = _PathWorks + @"\" + _PathLabor;
            ClearAllList();
            // Assumed true until a check or a read fails.
            _IsFileOpenOk = true;
            if (File.Exists(_PathBack + ".jkl")
                && File.Exists(_PathBack + ".lhl")
                && File.Exists(_PathBack + ".jil")
                && File.Exists(_PathBack + ".ihi"))
            {
                try
                {
                    using (var fileHead = new BinaryReader(File.OpenRead(_PathBack + ".jkl")))
                    {
                        _HeadPoints.Clear();
                        var p1 = new CPointF();
                        // Each point is two doubles (16 bytes) narrowed to float; pairs are read
                        // while more than one byte remains.
                        while (fileHead.BaseStream.Position < fileHead.BaseStream.Length - 1)
                        {
                            p1.X = (float) fileHead.ReadDouble();
                            p1.Y = (float) fileHead.ReadDouble();
                            _HeadPoints.Add(p1);
                        }

                        fileHead.Close();
                    }

                    using (var fileSegment = new BinaryReader(File.OpenRead(_PathBack + ".jil")))
                    {
                        _ListPointsToSaveSegment.Clear();
                        var p2 = new CPointF();
                        while (fileSegment.BaseStream.Position < fileSegment.BaseStream.Length - 1)
                        {
                            p2.X = (float) fileSegment.ReadDouble();
                            p2.Y = (float) fileSegment.ReadDouble();
                            _ListPointsToSaveSegment.Add(p2);
                        }

                        fileSegment.Close();
                    }

                    using (var fileCurve = new BinaryReader(File.OpenRead(_PathBack + ".lhl")))
                    {
                        _ListPointsCurveRef.Clear();
                        var p3 = new CPointF();
                        while (fileCurve.BaseStream.Position < fileCurve.BaseStream.Length - 1)
                        {
                            p3.X = (float) fileCurve.ReadDouble();
                            p3.Y = (float) fileCurve.ReadDouble();
                            _ListPointsCurveRef.Add(p3);
                        }

                        fileCurve.Close();
                    }

                    using (var fileRefer = new BinaryReader(File.OpenRead(_PathBack + ".ihi")))
                    {
                        _ListRefer.Clear();
                        while (fileRefer.BaseStream.Position < fileRefer.BaseStream.Length - 1)
                        {
                            // Each record is four Int32 values: indexA, indexB, type, and the
                            // trajectory type cast to TypeCuves.
                            var itemRefer = new GuideRecord();
                            itemRefer.indexA = fileRefer.ReadInt32();
                            itemRefer.indexB = fileRefer.ReadInt32();
                            itemRefer.type = fileRefer.ReadInt32();
                            itemRefer.typeTraject = (TypeCuves) fileRefer.ReadInt32();
                            _ListRefer.Add(itemRefer);
                        }

                        fileRefer.Close();
                    }

                    // Refreshes _Hectareas and _Perimetro from the loaded boundary.
                    UpdateCalc();
                }
                catch
                {
                    _IsFileOpenOk = false;
                }
            }
            else
                _IsFileOpenOk = false;

            return _IsFileOpenOk;
        }

        /// <summary>
        /// Rewrites all four files from the lists in the same order and layout that
        /// LoadListsFromFile reads; FileMode.Create truncates old content. Any failure is
        /// swallowed, apart from clearing _IsFileOpenOk.
        /// </summary>
        private static void SaveListsToFile()
        {
            try
            {
                using (var fileHead = new BinaryWriter(new FileStream(_PathBack + ".jkl", FileMode.Create, FileAccess.Write)))
                {
                    for (int cont = 0; cont < _HeadPoints.Count; cont++)
                    {
                        fileHead.Write((double) _HeadPoints[cont].X);
                        fileHead.Write((double) _HeadPoints[cont].Y);
                    }

                    fileHead.Close();
                }

                using (var fileSegment = new BinaryWriter(new FileStream(_PathBack + ".jil", FileMode.Create, FileAccess.Write)))
                {
                    for (int cont = 0; cont < _ListPointsToSaveSegment.Count; cont++)
                    {
                        fileSegment.Write((double) _ListPointsToSaveSegment[cont].X);
                        fileSegment.Write((double) _ListPointsToSaveSegment[cont].Y);
                    }

                    fileSegment.Close();
                }

                using (var fileCurve = new BinaryWriter(new FileStream(_PathBack + ".lhl", FileMode.Create, FileAccess.Write)))
                {
                    for (int cont = 0; cont < _ListPointsCurveRef.Count; cont++)
                    {
                        fileCurve.Write((double) _ListPointsCurveRef[cont].X);
                        fileCurve.Write((double) _ListPointsCurveRef[cont].Y);
                    }

                    fileCurve.Close();
                }

                using (var fileRefer = new BinaryWriter(new FileStream(_PathBack + ".ihi", FileMode.Create, FileAccess.Write)))
                {
                    for (int cont = 0; cont < _ListRefer.Count; cont++)
                    {
                        fileRefer.Write(_ListRefer[cont].indexA);
                        fileRefer.Write(_ListRefer[cont].indexB);
                        fileRefer.Write(_ListRefer[cont].type);
                        fileRefer.Write((int) _ListRefer[cont].typeTraject);
                    }

                    fileRefer.Close();
                }
            }
            catch
            {
                _IsFileOpenOk = false;
            }
        }

        /// <summary>
        /// Makes the Index-th Lineal record the active segment, counting only Lineal records from 0
        /// and taking its endpoints from _ListPointsCurveRef. With types Curve, Lineal, Lineal and
        /// Index 1, the third record is used. Returns false when no such record exists or an index
        /// is out of range.
        /// </summary>
        public static bool SelectRectGuiaAB(int Index)
        {
            bool selectedIs = false;
            try
            {
                int contPoints = 0;
                for (int cont = 0; cont < _ListRefer.Count; cont++)
                {
                    if (_ListRefer[cont].typeTraject == TypeCuves.Lineal)
                    {
                        if (contPoints == Index)
                        {
                            ChangeSegment(_ListPointsCurveRef[_ListRefer[cont].indexA],
                                _ListPointsCurveRef[_ListRefer[cont].indexB]);
                            selectedIs = true;
                            break;
                        }
                        else
                            contPoints += 1;
                    }
                }

                return selectedIs;
            }
            catch
            {
            }

            return selectedIs;
        }

        public static bool ThereIsHead
        {
            get
            {
                if (_HeadPoints.Count == 0)
                    return false;
                return true;
            }
        }

        //Load a simply line
        public static void LoadLineGuie()
        {
            try
            {
                // Switches to Lineal mode and rebuilds the passes from the saved AB line with a
                // fresh count; the first segment is the line itself. With fewer than two saved
                // points the indexing throws, and the catch leaves the pass lists as they were.
                ModoGuia = TypeCuves.Lineal;
                _LastOperation = 0;
                _ListPointsReference.Clear();
                _ListPointsReference.AddRange(_ListPointsToSaveSegment);
                _ActualNumberOfCurves = 0;
                LoadTargetReference();
                ChangeSegment(_ListPointsReference[0], _ListPointsReference[1]);
                // ModoGuia was just set to Lineal, so this takes the fixed-offset branch.
                switch (ModoGuia)
                {
                    case TypeCuves.Lineal:
                    case TypeCuves.CurveIden:
                        CorrectSegemnt_CurvesI();
                        break;
                    case TypeCuves.Curve:
                        CorrectSegemnt_CurveLin();
                        break;
                }
            }
            catch
            {
                ;
            }
        }

        //Load a Curve generate guie
        public static void LoadCurveGuie()
        {
            try
            {
                // Rebuilds passes from the saved curve under the current ModoGuia. Unlike
                // LoadLineGuie, it neither changes the mode nor sets a first segment.
                _ListPointsReference.Clear();
                _ListPointsReference.AddRange(_ListPointsCurveRef);
                _ActualNumberOfCurves = 0;
                LoadTargetReference();
                switch (ModoGuia)
                {
                    case TypeCuves.Lineal:
                    case TypeCuves.CurveIden:
                        CorrectSegemnt_CurvesI();
                        break;
                    case TypeCuves.Curve:
                        CorrectSegemnt_CurveLin();
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Drives recording. Each Begin case resets a generator and raises its flags. Each End case
        /// copies the generator's points into the saved list, saves all files and resets the
        /// generator, and curve and line ends also rebuild the passes. Point is used only by the
        /// curve, boundary and line Begin cases.
        /// </summary>
        public static void ProcessTypePoint(CPointF Point, TypePointCuves Type, TypeReferToGenerateCurve ReferToGenerateCurve)
        {
            switch (Type)
            {
                case TypePointCuves.CurveBegin:
                    _IsProcessCurve = true;
                    _IsProcessEntity = true;
                    _CurveCurrent.ReferToGenerateCurve = ReferToGenerateCurve;
                    _CurveCurrent.ResetList();
                    _CurveCurrent.PointCurrent = Point;
                    _Calculate = false;
                    break;
                case TypePointCuves.CurveEnd:
                    _IsProcessCurve = false;
                    _IsProcessEntity = false;
                    _ListPointsCurveRef.Clear();
                    _ListPointsCurveRef.AddRange(_CurveCurrent.ListPoints);
                    // Only the fixed modes extend the curve's ends; Curve mode keeps it as
                    // recorded.
                    switch (ModoGuia)
                    {
                        case TypeCuves.Lineal:
                        case TypeCuves.CurveIden:
                            EntendSegmentReference();
                            break;
                    }
                    SaveListsToFile();
                    // Reset only after the points were copied out, since the generator's list is
                    // their source.
                    _CurveCurrent.ResetList();
                    LoadCurveGuie();
                    _Calculate = true;
                    break;
                case TypePointCuves.HeadBegin:
                    _HeadCurrent.ReferToGenerateCurve = ReferToGenerateCurve;
                    _IsProcessHead = true;
                    _IsProcessEntity = true;
                    _HeadCurrent.ResetList();
                    _HeadCurrent.PointCurrent = Point;
                    break;
                case TypePointCuves.HeadEnd:
                    _IsProcessHead = false;
                    _IsProcessEntity = false;
                    _HeadPoints.Clear();
                    _HeadPoints.AddRange(_HeadCurrent.ListPoints);
                    SaveListsToFile();
                    _HeadCurrent.ResetList();
                    break;
                case TypePointCuves.LineBegin:
                    _CurveCurrent.ReferToGenerateCurve = ReferToGenerateCurve;
                    _IsProcessLine = true;
                    _IsProcessEntity = true;
                    _CurveCurrent.ResetList();
                    // Two copies of the start point: index 0 stays fixed, and index 1 is moved by
                    // PointCurrentRelative.
                    _CurveCurrent.ListPoints.Add(Point);
                    _CurveCurrent.ListPoints.Add(Point);
                    _Calculate = false;
                    break;
                case TypePointCuves.LineEnd:
                    _IsProcessLine = false;
                    _IsProcessEntity = false;
                    _ListPointsToSaveSegment.Clear();
                    _ListPointsToSaveSegment.AddRange(_CurveCurrent.ListPoints);
                    // Both ends are pushed out by ExtendGuie before saving, so the stored line is
                    // already extended.
                    ExtendGuieReference();
                    SaveListsToFile();
                    _CurveCurrent.ResetList();
                    LoadLineGuie();                    
                    _Calculate = true;
                    break;
            }
        }

        /// <summary>
        /// Aborts any recording without touching the saved lists or the passes.
        /// </summary>
        public static void CancelAllProcessOfLoad()
        {
            _IsProcessCurve = false;
            _IsProcessHead = false;
            _IsProcessLine = false;
            _IsProcessEntity = false;
            _CurveCurrent.ResetList();
            _HeadCurrent.ResetList();
        }

        /// <summary>
        /// Empties every point list, the records and both generators, and clears _Calculate; counts
        /// and paths are left alone.
        /// </summary>
        public static void ClearAllList()
        {
            _CurveCurrent.ResetList();
            _HeadCurrent.ResetList();
            _ListRefer.Clear();
            _ListOfPointsToWork.Clear();
            _ListPointsCurveRef.Clear();
            _HeadPoints.Clear();
            _ListPointsReference.Clear();
            _ListPointsToSaveSegment.Clear();
            _ListPointsGuieCurveAfter.Clear();
            _ListPointsGuieCurveBefore.Clear();
            _ListPointsGuieCurveCurrent.Clear();
            _Calculate = false;
        }

        public static void CancelProcessLoadHead()
        {
            // Stops only the boundary recording; _IsProcessEntity stays true if a curve or line is
            // still being recorded.
            _IsProcessHead = false;
            if (!_IsProcessCurve && !_IsProcessLine && !_IsProcessHead)
            {
                _IsProcessEntity = false;
            }

            _HeadCurrent.ResetList();
        }

        public static void CancelProcessLoadCurve()
        {
            // Stops a curve or line recording (both share _CurveCurrent) and clears
            // _IsProcessEntity, whatever the boundary flag is.
            _IsProcessCurve = false;
            _IsProcessLine = false;
            _IsProcessEntity = false;
            if (_IsProcessCurve && _IsProcessLine && _IsProcessHead)
            {
                _IsProcessEntity = false;
            }

            _CurveCurrent.ResetList();
        }

        //Calc Guie
        private static void CorrectSegemnt_CurvesI()
        {
            // Full rebuild for the fixed modes: Current becomes a copy of the reference and After
            // and Before are rigid shifts of it, so the pass count starts again at 0.
            _ActualNumberOfCurves = 0;
            _ListPointsGuieCurveCurrent.Clear();
            _ListPointsGuieCurveCurrent.AddRange(_ListPointsReference);
            CorrectSegemnt_HeadFixed();
            CorrectSegemnt_LineFixed();
        }

        /// <summary>
        /// Builds Before by moving each Current point one working width along -(sin, cos) of its
        /// segment angle plus a quarter turn. CorrectSegemnt_Head uses +(sin, cos), so the two land
        /// on opposite sides. The last point has no following segment and reuses the previous
        /// angle; a single-point pass uses the starting value of 1.
        /// </summary>
        private static void CorrectSegemnt_Line()
        {
            int i;
            double normalRad = 1;
            float desX, desY;
            CPointF tempH;
            tempH = new CPointF();
            _ListPointsGuieCurveBefore.Clear();
            for (i = 0; i < _ListPointsGuieCurveCurrent.Count; i++)
            {
                if (i < _ListPointsGuieCurveCurrent.Count - 1)
                    normalRad = GeometryGua.GetRadianFromTwoPoint(_ListPointsGuieCurveCurrent[i],
                                 _ListPointsGuieCurveCurrent[i + 1]) + Math.PI / 2;
                desX = (float) (-1 * (_AnchoLabor * Math.Sin(normalRad)));
                desY = (float) (-1 * (_AnchoLabor * Math.Cos(normalRad)));
                tempH.X = _ListPointsGuieCurveCurrent[i].X + desX;
                tempH.Y = _ListPointsGuieCurveCurrent[i].Y + desY;
                _ListPointsGuieCurveBefore.Add(tempH);
            }
        }

        /// <summary>
        /// Mirror of CorrectSegemnt_Line that writes After, offset to the other side.
        /// </summary>
        private static void CorrectSegemnt_Head()
        {
            int i;
            double normalRad = 1;
            float desX, desY;
            CPointF tempH;
            tempH = new CPointF();
            _ListPointsGuieCurveAfter.Clear();
            for (i = 0; i < _ListPointsGuieCurveCurrent.Count; i++)
            {
                if (i < _ListPointsGuieCurveCurrent.Count - 1)
                    normalRad = GeometryGua.GetRadianFromTwoPoint(_ListPointsGuieCurveCurrent[i],
                                 _ListPointsGuieCurveCurrent[i + 1]) + Math.PI / 2;
                desX = (float) (_AnchoLabor * Math.Sin(normalRad));
                desY = (float) (_AnchoLabor * Math.Cos(normalRad));
                tempH.X = _ListPointsGuieCurveCurrent[i].X + desX;
                tempH.Y = _ListPointsGuieCurveCurrent[i].Y + desY;
                _ListPointsGuieCurveAfter.Add(tempH);
            }
        }

        /// <summary>
        /// Builds Before as a rigid translation of Current by one working width along -(sin, cos)
        /// of GuieTrajectoryEndPerR. Every point gets the same shift, so straight passes stay
        /// straight and parallel. LoadTargetReference must have set the angle first.
        /// </summary>
        private static void CorrectSegemnt_LineFixed()
        {
            CPointF tempH = new CPointF();
            _ListPointsGuieCurveBefore.Clear();
            for (int i = 0; i < _ListPointsGuieCurveCurrent.Count; i++)
            {
                float desX = (float) (-1 * (_AnchoLabor * Math.Sin(GuieTrajectoryEndPerR)));
                float desY = (float) (-1 * (_AnchoLabor * Math.Cos(GuieTrajectoryEndPerR)));
                tempH.X = _ListPointsGuieCurveCurrent[i].X + desX;
                tempH.Y = _ListPointsGuieCurveCurrent[i].Y + desY;
                _ListPointsGuieCurveBefore.Add(tempH);
            }
        }

        /// <summary>
        /// Same as CorrectSegemnt_LineFixed with the opposite sign, writing After.
        /// </summary>
        private static void CorrectSegemnt_HeadFixed()
        {
            CPointF tempH = new CPointF();
            _ListPointsGuieCurveAfter.Clear();
            for (int i = 0; i < _ListPointsGuieCurveCurrent.Count; i++)
            {
                float desX = (float) (_AnchoLabor * Math.Sin(GuieTrajectoryEndPerR));
                float desY = (float) (_AnchoLabor * Math.Cos(GuieTrajectoryEndPerR));
                tempH.X = _ListPointsGuieCurveCurrent[i].X + desX;
                tempH.Y = _ListPointsGuieCurveCurrent[i].Y + desY;
                _ListPointsGuieCurveAfter.Add(tempH);
            }
        }

        /// <summary>
        /// Full rebuild for Curve mode: a per-point offset on each side, each followed by
        /// smoothing, with the count reset to 0.
        /// </summary>
        private static void CorrectSegemnt_CurveLin()
        {
            _ActualNumberOfCurves = 0;
            _ListPointsGuieCurveCurrent.Clear();
            _ListPointsGuieCurveCurrent.AddRange(_ListPointsReference);
            CorrectSegemnt_Line();
            CleanPointsGuieCurveBefore();
            CorrectSegemnt_Head();
            CleanPointsGuieCurveAfter();
        }

        /// <summary>
        /// Smooths Before by examining consecutive triples A, B, C. A turn at B above a quarter
        /// turn drops B. A turn above the ControlDoubleA threshold either drops B, when A and C are
        /// closer than ControlDoubleB, or moves B to halfway along A→C. Every change restarts the
        /// scan at 0 so earlier triples are rechecked; lists of two points or fewer are left as
        /// they are.
        /// </summary>
        private static void CleanPointsGuieCurveBefore()
        {
            int cont = 0;
            if (_ListPointsGuieCurveBefore.Count > 2)
                while (cont < _ListPointsGuieCurveBefore.Count - 2)
                {
                    float turnRad =
                        GeometryGua.GetDeltaAbsRadThreePoint(_ListPointsGuieCurveBefore[cont],
                            _ListPointsGuieCurveBefore[cont + 1], _ListPointsGuieCurveBefore[cont + 2]);
                    if (turnRad > Math.PI / 2.0)
                    {
                        _ListPointsGuieCurveBefore.RemoveAt(cont + 1);
                        cont = 0;
                    }
                    else if (turnRad > ControlDoubleAGuaiaInRad)
                    {
                        CPointF pointC = new CPointF();
                        float distanceACC =
                            GeometryGua.GetDistanceTwoAbsPointF(_ListPointsGuieCurveBefore[cont],
                                _ListPointsGuieCurveBefore[cont + 2]);
                        if (distanceACC < _DistanceMinClean)
                        {
                            _ListPointsGuieCurveBefore.RemoveAt(cont + 1);
                            cont = 0;
                        }
                        else
                        {
                            float radianAC =
                                GeometryGua.GetRadianFromTwoPoint(_ListPointsGuieCurveBefore[cont],
                                    _ListPointsGuieCurveBefore[cont + 2]);
                            // Putting B at half the A–C distance from A along the A→C angle lines
                            // up the three points.
                            pointC =
                                GeometryGua.GetNewPointOrgRadLong(_ListPointsGuieCurveBefore[cont],
                                    radianAC, distanceACC / 2);
                            _ListPointsGuieCurveBefore[cont + 1] = pointC;
                            cont = 0;
                        }
                    }
                    else
                        cont++;
                }
        }

        /// <summary>
        /// Same smoothing as CleanPointsGuieCurveBefore, applied to After.
        /// </summary>
        private static void CleanPointsGuieCurveAfter()
        {
            int cont = 0;
            if (_ListPointsGuieCurveAfter.Count > 2)
                while (cont < _ListPointsGuieCurveAfter.Count - 2)
                {
                    float turnRad =
                        GeometryGua.GetDeltaAbsRadThreePoint(_ListPointsGuieCurveAfter[cont],
                            _ListPointsGuieCurveAfter[cont + 1], _ListPointsGuieCurveAfter[cont + 2]);
                    if (turnRad > Math.PI / 2.0)
                    {
                        _ListPointsGuieCurveAfter.RemoveAt(cont + 1);
                        cont = 0;
                    }
                    else if (turnRad > ControlDoubleAGuaiaInRad)
                    {
                        CPointF pointC = new CPointF();
                        float distanceACC =
                            GeometryGua.GetDistanceTwoAbsPointF(_ListPointsGuieCurveAfter[cont],
                                _ListPointsGuieCurveAfter[cont + 2]);
                        if (distanceACC < _DistanceMinClean)
                        {
                            _ListPointsGuieCurveAfter.RemoveAt(cont + 1);
                            cont = 0;
                        }
                        else
                        {
                            float radianAC =
                                GeometryGua.GetRadianFromTwoPoint(_ListPointsGuieCurveAfter[cont],
                                    _ListPointsGuieCurveAfter[cont + 2]);
                            pointC =
                                GeometryGua.GetNewPointOrgRadLong(_ListPointsGuieCurveAfter[cont],
                                    radianAC, distanceACC / 2);
                            _ListPointsGuieCurveAfter[cont + 1] = pointC;
                            cont = 0;
                        }
                    }
                    else
                        cont++;
                }
        }

        /// <summary>
        /// Start of the saved AB line; it throws if no line has been saved.
        /// </summary>
        public static CPointF GetPointA()
        {
            return _ListPointsToSaveSegment[0];
        }

        /// <summary>
        /// End of the saved AB line; needs two saved points.
        /// </summary>
        public static CPointF GetPointB()
        {
            return _ListPointsToSaveSegment[1];
        }

        public static bool IsLineABLoad()
        {
            // True only when exactly two saved points exist, as after a line recording or load.
            if (_ListPointsToSaveSegment.Count == 2)
                return true;
            return false;
        }

        public static bool IsLineCurveLoad()
        {
            // Both checks report a curve with at least two points whose recording has finished.
            if (_ListPointsCurveRef.Count > 1 && _Calculate)
                return true;
            return false;
        }

        public static bool IsLineCurveIdentyLoad()
        {
            if (_ListPointsCurveRef.Count > 1 && _Calculate)
                return true;
            return false;
        }

        /// <summary>
        /// Lineal mode only: slides the saved AB line and the first two Current points sideways by
        /// Correction along the line's normal. It then saves the files, rebuilds Before and After,
        /// and republishes the segment. A line angle of 0 gives desRad π/2 and a shift of
        /// (Correction, 0); a negative Correction moves the other way. Other modes ignore the call.
        /// </summary>
        public static void CorrectCurve(float Correction)
        {
            float xDisplacement, yDisplacement;
            double desRad;
            CPointF PointANew, PointBNew;
            switch (ModoGuia)
            {
                case TypeCuves.Lineal:
                    if (_ListPointsToSaveSegment.Count == 2)
                    {
                        PointANew = new CPointF();
                        PointBNew = new CPointF();
                        desRad = GeometryGua.GetRadianFromTwoPoint(_ListPointsToSaveSegment[0],
                                     _ListPointsToSaveSegment[1]) + Math.PI / 2;
                        xDisplacement = (float) (Correction * Math.Sin(desRad));
                        yDisplacement = (float) (Correction * Math.Cos(desRad));
                        PointANew.X = _ListPointsToSaveSegment[0].X + xDisplacement;
                        PointANew.Y = _ListPointsToSaveSegment[0].Y + yDisplacement;
                        _ListPointsToSaveSegment[0] = PointANew;
                        PointBNew.X = _ListPointsToSaveSegment[1].X + xDisplacement;
                        PointBNew.Y = _ListPointsToSaveSegment[1].Y + yDisplacement;
                        _ListPointsToSaveSegment[1] = PointBNew;
                        SaveListsToFile();
                        // Only the first two Current points are shifted, and they must exist.
                        PointANew.X = _ListPointsGuieCurveCurrent[0].X + xDisplacement;
                        PointANew.Y = _ListPointsGuieCurveCurrent[0].Y + yDisplacement;
                        _ListPointsGuieCurveCurrent[0] = PointANew;
                        PointBNew.X = _ListPointsGuieCurveCurrent[1].X + xDisplacement;
                        PointBNew.Y = _ListPointsGuieCurveCurrent[1].Y + yDisplacement;
                        _ListPointsGuieCurveCurrent[1] = PointBNew;
                        // GuieTrajectoryEndPerR needs no update, because a sideways shift keeps
                        // the line's direction, so the fixed rebuild stays valid.
                        CorrectSegemnt_HeadFixed();
                        CorrectSegemnt_LineFixed();
                        ChangeSegment(_ListPointsGuieCurveCurrent[0], _ListPointsGuieCurveCurrent[1]);
                    }

                    break;
            }
        }

        /// <summary>
        /// Pushes both ends of the saved line outward by ExtendGuie along the first-to-last
        /// direction: the new start lies beyond point 0 away from the last point, and the new end
        /// lies beyond the last point. Needs two or more points; GeometryGua errors are swallowed
        /// before any point is replaced.
        /// </summary>
        private static void ExtendGuieReference()
        {
            CPointF PointACC = new CPointF(), PointBCC = new CPointF();
            if (_ListPointsToSaveSegment.Count > 1)
            {
                try
                {
                    PointACC = GeometryGua.GetNewPointToExtend(
                        _ListPointsToSaveSegment[_ListPointsToSaveSegment.Count - 1],
                        _ListPointsToSaveSegment[0],
                        ExtendGuie);
                    PointBCC = GeometryGua.GetNewPointToExtend(
                        _ListPointsToSaveSegment[0],
                        _ListPointsToSaveSegment[_ListPointsToSaveSegment.Count - 1],
                        ExtendGuie);
                    _ListPointsToSaveSegment[0] = PointACC;
                    _ListPointsToSaveSegment[_ListPointsToSaveSegment.Count - 1] = PointBCC;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Extends the curve's ends by ExtendGuie along its end directions, using points 1→0 and
        /// second-last→last, so curved ends continue their local heading. Needs more than two
        /// points.
        /// </summary>
        private static void EntendSegmentReference()
        {
            CPointF PointACC = new CPointF(), PointBCC = new CPointF();
            if (_ListPointsCurveRef.Count > 2)
            {
                try
                {
                    PointACC =
                        GeometryGua.GetNewPointToExtend(_ListPointsCurveRef[1], _ListPointsCurveRef[0], ExtendGuie);
                    PointBCC = GeometryGua.GetNewPointToExtend(_ListPointsCurveRef[_ListPointsCurveRef.Count - 2],
                        _ListPointsCurveRef[_ListPointsCurveRef.Count - 1], ExtendGuie);
                    _ListPointsCurveRef[0] = PointACC;
                    _ListPointsCurveRef[_ListPointsCurveRef.Count - 1] = PointBCC;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Direction from the first to the last reference point, plus its perpendicular; an empty
        /// reference throws, and the previous values are kept.
        /// </summary>
        private static void LoadTargetReference()
        {
            try
            {
                GuieTrajectoryEndR = GeometryGua.GetRadianFromTwoPoint(_ListPointsReference[0],
                    _ListPointsReference[_ListPointsReference.Count - 1]);
                GuieTrajectoryEndPerR = GuieTrajectoryEndR + 0.5f * (float) Math.PI;
            }
            catch
            {
            }
        }

        /// <summary>
        /// After a neighbour win, waits until the machine is within 0.4 working widths of the
        /// reference (8 units for a width of 20). It then rebuilds all passes from the reference,
        /// which resets the count.
        /// </summary>
        public static void CheckIfInCurveReference()
        {
            if (_StartConUnaPasadaAC)
            {
                if (GetInfoGuieReference().DistanceMin < _AnchoLabor * 0.8 / 2)
                {
                    _StartConUnaPasadaAC = false;
                    if (ModoGuia == TypeCuves.Lineal || ModoGuia == TypeCuves.CurveIden)
                        CorrectSegemnt_CurvesI();
                    else
                        CorrectSegemnt_CurveLin();
                }
            }
        }

        /// <summary>
        /// Recomputes on every read; Perimetro does not, so it holds the value from the last
        /// UpdateCalc.
        /// </summary>
        public static float Hectareas
        {
            get
            {
                UpdateCalc();
                return _Hectareas;
            }
        }

        public static double Perimetro
        {
            get { return _Perimetro; }
        }

        /// <summary>
        /// Computes the shoelace area of the boundary polygon, closed through the modulo index,
        /// then halves it, makes it positive and divides it by 10000. The perimeter sums only the
        /// open edges, not the closing one. A 100×100 square from (0,0) gives 20000/2/10000 = 1 and
        /// a perimeter of 300; fewer than three points give 0 for both.
        /// </summary>
        private static void UpdateCalc()
        {
            _Hectareas = 0;
            _Perimetro = 0;
            if (_HeadPoints.Count > 2)
            {
                for (int i = 0; i < _HeadPoints.Count; ++i)
                {
                    int j = (i + 1) % _HeadPoints.Count;
                    _Hectareas += _HeadPoints[i].X * _HeadPoints[j].Y;
                    _Hectareas -= _HeadPoints[i].Y * _HeadPoints[j].X;
                    if (i < _HeadPoints.Count - 1)
                        _Perimetro += GeometryGua.GetDistanceTwoAbsPointF(_HeadPoints[i], _HeadPoints[i + 1]);
                }

                _Hectareas /= 2;
                _Hectareas = Math.Abs(_Hectareas);
                _Hectareas /= 10000;
            }
        }

        /// <summary>
        /// Draws Before, Current and After with the same parallel color and width.
        /// </summary>
        public static void DrawThreeParalell()
        {
            OpenGl.DrawLineAsPolygone(_ListPointsGuieCurveBefore.ToArray(), _GuieParallelColor,
                _GuieParallelAnchoLine, 1f);
            OpenGl.DrawLineAsPolygone(_ListPointsGuieCurveCurrent.ToArray(), _GuieParallelColor,
                _GuieParallelAnchoLine, 1f);
            OpenGl.DrawLineAsPolygone(_ListPointsGuieCurveAfter.ToArray(), _GuieParallelColor,
                _GuieParallelAnchoLine, 1f);
        }

        public static void DrawGuieHead()
        {
            OpenGl.DrawLineAsPolygone(_HeadPoints.ToArray(), _GuieHeadColor, _GuieHeadAnchoLine, 1f);
        }

        /// <summary>
        /// Draws whatever is being recorded in the style of its kind; a drawing error is ignored.
        /// </summary>
        public static void DrawCurveInProcess()
        {
            try
            {
                if (_IsProcessCurve)
                {
                    OpenGl.DrawLineAsPolygone(_CurveCurrent.ListPoints.ToArray(), _GuieCurveColor,
                        _GuieCurveAnchoLine, 1f);
                }

                if (_IsProcessLine)
                {
                    OpenGl.DrawLineAsPolygone(_CurveCurrent.ListPoints.ToArray(), _GuieLineColor,
                        _GuieLineAnchoLine, 1f);
                }

                if (_IsProcessHead)
                {
                    OpenGl.DrawLineAsPolygone(_HeadCurrent.ListPoints.ToArray(), _GuieHeadColor,
                        _GuieHeadAnchoLine, 1f);
                }
            }
            catch
            {
                return;
            }
        }

        public static void DrawGuieCurve()
        {
            OpenGl.DrawLineAsPolygone(_ListPointsCurveRef.ToArray(), _GuieCurveColor, _GuieCurveAnchoLine, 1f);
        }

        public static void DrawGuieLine()
        {
            OpenGl.DrawLineAsPolygone(_ListPointsToSaveSegment.ToArray(), _GuieLineColor, _GuieLineAnchoLine, 1f);
        }
    }
}
