/*
 * Builds a map of worked ground from a stream of machine positions and keeps it in memory, on
 * screen and in binary files. Each position written to PointCurrentRelative while mapping goes to
 * ValorancionDeArregloV1, which filters it and has MarkPolygoneBufProcces either append or move a
 * left/right point pair across the heading in processPoints, so the open strip grows as a ladder
 * of pairs widthWork wide. LoadPolygoneInPorccessToMain copies that strip into the flat arrays
 * pointsX/pointsY, where polygonOffsets, polygonPointCounts and the bound arrays describe each
 * committed polygon, and ProccessDiscrinate picks the ones near the position for drawing and hit
 * tests. With sections in use, probe points on the section edges are tested against the worked
 * area to switch each section on or off. All state is static and shared by every member, and
 * SectionsUpdateArrays has to run before mapping while SectionsToUse is true.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using TypesPoint;
using CMensajesFP;
using _GarnoRa;
using _OpenGL;

namespace _MapJob
{
    public partial class MapJob
    {
        /// <summary>
        /// Input and output of RotarPunto, which replaces it with its rotated value.
        /// </summary>
        private static Point rotatedPoint = new Point();
        /// <summary>
        /// Larger of the bounding box width and height, set by CalculateMaxExtension; a box 120
        /// wide and 80 high gives 120.
        /// </summary>
        public static float MaximExtensionField = 0;
        //-----------------------------
        private static Rectangle markRect = new Rectangle();//rect para marca en pantalla
        /// <summary>
        /// Distance from the last accepted position to the current one, written by HasOverLapInLine
        /// and read later as the segment length for the area totals in MarkPolygoneBufProcces. It
        /// is set to zero before the first pair of a strip.
        /// </summary>
        private static float LineLength = 0;
        private static SolidBrush brushPolygonInProcess;
        /// <summary>
        /// Angle in degrees, stored by DrawAllPolygones and used by RotarPunto.
        /// </summary>
        private static float grades;
        /// <summary>
        /// Last accepted position of the open strip; PointArray1Relatives holds the one accepted
        /// before it. Each accepted position shifts both, and the line through them is the one
        /// HasOverLapWidthRect measures the sideways drift from.
        /// </summary>
        private static CPointF PointArray0Relatives;
        private static CPointF PointArray1Relatives;
        /// <summary>
        /// Radius from calcCoordenadasScreenPerTask; beyond the ten newest, a polygon stays active
        /// only if a corner or the centre of its box is closer than this to the position.
        /// </summary>
        private static float distanciaDescarteTargetAlert;
        private static float screenScale;
        /// <summary>
        /// Area of the accepted segments, plus, in HectareasUpdate, the segment still being
        /// stretched; LoadPolygoneInPorccessToMain copies HectareasUpdate into Hectareas on commit.
        /// </summary>
        public static float HectareasUpdate;
        public static float Hectareas;
        /// <summary>
        /// Backing field of PointCurrentRelative. The drawing methods overwrite it directly with
        /// PointCentralUtmShape when toReferenceToGps is false, which goes around the setter and so
        /// starts no mapping step.
        /// </summary>
        private static CPointF pointCurrent;
        private static string fileName;
        /// <summary>
        /// widthWork times factorOverlap, kept in step by the WidthWork and FactorOverlap setters;
        /// it stays 0 until one of them runs.
        /// </summary>
        private static float widthOverlap;
        public static string ExceptionString;
        /// <summary>
        /// Centre of the header bounding box in relative coordinates; GetPointCentroAbsolute adds
        /// DatumReference to it.
        /// </summary>
        public static CPointF PointCentralUtmShape;
        /// <summary>
        /// Screen position of the machine, from which UpdateMarkRect places the mark rectangle.
        /// </summary>
        private static Point positionMachine;
        private static Point positionMachineOther;
        //---------------------------------
        public static bool EnableDrawFlags = false;
        private static CPointF auxPoint0 = new CPointF();
        private static CPointF auxPoint1 = new CPointF();
        //
        private static bool rasterFlag = false;
        private static bool angleChangeDetected = false;
        //
        public static bool EnableCorrectionSalapado = true;//flag
        private static int[] flagsBuffer = new int[14];
        /// <summary>
        /// Committed points of all polygons one after another, each polygon as its left/right pairs
        /// in the order they were laid. Only the first NumPointsShape entries are in use, and the
        /// capacity flag is raised once more than 9856 are in use, below the 10000 slots.
        /// </summary>
        private static float[] pointsX = new float[10000];//arreglo de puntos x que se guardaran en el archivo
        private static float[] pointsY = new float[10000];//arreglo de puntos y que se guardaran en el archivo
        /// <summary>
        /// Index in pointsX/pointsY of each polygon's first point. The entry at polygonCount holds
        /// the total, so entry k+1 equals entry k plus polygonPointCounts[k]; counts 4 and 6 give
        /// 0, 4, 10.
        /// </summary>
        private static int[] polygonOffsets = new int[450];//arreglo con los offset de inicio de cada poligono
        /// <summary>
        /// Polygon indices chosen by ProccessDiscrinate, newest first; only the first
        /// activePolygonCount entries are valid.
        /// </summary>
        private static int[] activePolygons = new int[450];//poligonos activos en discriminacion
        /// <summary>
        /// Scratch list filled by ProccessDiscrinate before its result is copied into
        /// activePolygons.
        /// </summary>
        private static int[] discriminationBuffer = new int[450];
        private static int polygonCount = 0;//total de poligonos en el archivo
        /// <summary>
        /// The open strip: each accepted step adds a left point and then a right point, so even
        /// indices are left points, odd ones right points, and the length is even.
        /// </summary>
        private static List<CPointF> processPoints = new List<CPointF>();//Lista de puntos principal
        /// <summary>
        /// Centre points accepted for the open strip; the angle-change test and the distance after
        /// a turn are taken from them.
        /// </summary>
        private static List<CPointF> trackPoints = new List<CPointF>();//Lista auxiliar para validar los puntos en una recta
        //-------
        private static float[] contourX = new float[10000];
        private static float[] contourY = new float[10000];
        /// <summary>
        /// Number of points of each committed polygon, indexed like polygonOffsets.
        /// </summary>
        private static int[] polygonPointCounts = new int[450];//arreglo con el numero de puntos por poligono
        /// <summary>
        /// Axis-aligned bounding box corners and centre of each committed polygon, indexed by
        /// polygon. Unused slots keep zero boxes, which the strict comparisons in
        /// IsPointInAnyBounds cannot match.
        /// </summary>
        private static CPointF[] boundBottomLeft = new CPointF[450];
        private static CPointF[] boundBottomRight = new CPointF[450];
        private static CPointF[] boundTopRight = new CPointF[450];
        private static CPointF[] boundTopLeft = new CPointF[450];
        private static CPointF[] boundCenter = new CPointF[450];
        /// <summary>
        /// Count of used entries in pointsX/pointsY.
        /// </summary>
        private static int NumPointsShape = 0;
        private static SolidBrush brushGray = new SolidBrush(Color.Gray);
        private static Font fontInfo = new Font("Arial", 8, FontStyle.Bold);
        //
        public static CMainFileHeader MainFileHeader = new CMainFileHeader();
        //-------------------------------------------
        private static bool isPolygonStarted = false;
        /// <summary>
        /// Cleared by ClearAllLists and by a non-overflow commit; while false, the next position is
        /// only stored as the reference. isPolygonStarted, above, is set once the first pair of the
        /// open strip is laid.
        /// </summary>
        private static bool hasReferencePoint = false;
        private static List<string> messages = new List<string>();
        public static bool NewDataWasAdded = false;
        public static bool EnableTextsInfo = true;
        public static bool EnableSaveToFile = true;
        //--------------------------------------
        private static bool isMapping = false;
        /// <summary>
        /// Absolute reference that relative coordinates are measured from; stored in the header's
        /// BoundingBoxMMin/MMax and read back on load.
        /// </summary>
        private static CPointD DatumReference = new CPointD(0, 0);//punto de referencia geodesico
        private static bool fileOpenOk = false;
        /// <summary>
        /// pathWorks, a backslash and fileName, without extension; the .GUAx, .GUAd and .GUAc names
        /// are made by appending to it.
        /// </summary>
        private static string pathFileLoaded = "";
        private static string pathWorks = "";
        //**** configuraciones del objeto
        private static bool enabledRefresh = true;
        private static bool enabledPaintBack = true;
        /// <summary>
        /// Sideways drift, from the line of the last two accepted positions, that
        /// HasOverLapWidthRect has to exceed.
        /// </summary>
        public static float DesDistanceRectToPoint = 0.4f;
        /// <summary>
        /// Distance a new position must exceed for HasOverLapInLine; DistanceMaximumTwoPoint is the
        /// one that accepts a position on distance alone. With both at 1, a position is accepted
        /// once it is more than 1 away.
        /// </summary>
        public static float DistanceMinimumTwoPoint = 1f;
        public static float DistanceMaximumTwoPoint = 1f;
        /// <summary>
        /// Angle in degrees used by DesvAngular and by the angle-change test on trackPoints.
        /// </summary>
        public static float DesAngular = 5;
        private static float zoomAllScreen = 1;
        /// <summary>
        /// Once set, MarkPolygoneBufProcces adds and moves no points until ClearAllLists resets it.
        /// </summary>
        public static bool LimitCapacityReached = false;
        public static int ExceptionCounter = 0;
        //-------------
        //config graficos
        private static Size sizeImage = new Size(200, 200);
        private static int activePolygonCount = 0;
        /// <summary>
        /// Multiplier on the radius in calcCoordenadasScreenPerTask.
        /// </summary>
        public static float factorAjusteDiscriminacion = 1;
        private static int typeOfOverlap = 0;
        private static float alfa = 0.6f;//transparencias
        /// <summary>
        /// When true, ProccessDiscrinate keeps every polygon active; EnableAllScreen sets it
        /// together with enableAllScreen.
        /// </summary>
        private static bool allScreenDiscrimination = false;
        private static bool enableAllScreen = false;
        /// <summary>
        /// When false, the drawing methods reset pointCurrent to PointCentralUtmShape.
        /// </summary>
        private static bool toReferenceToGps = false;
        //
        //---- configuraciones tecnicas del equipo
        private static float factorOverlap = 1.2f;
        /// <summary>
        /// Width of the strip; each pair point is placed half of it to one side of the centre.
        /// </summary>
        private static float widthWork = 20;
        private static Color colorFondo = Color.FromArgb(0x00,0x40,0x00);//color fondo de pantalla
        private static Color colorNoOverlap = Color.FromArgb(0x0077E5B1);//color de poligonos no traslapados
        private static Color colorPolygonInProcess = Color.FromArgb(0x0077E5B1);//color de poligono en desarrolo
        private static float zoomGeneral = 1;//factor de zoom
        private static bool view3D = false;
        //
        //listado de errores o mensajes
        public static List<string> ListErrores = new List<string>();
        //
        //turn
        private static int softTurnCount = 8;
        /// <summary>
        /// SoftTurnFactor stores widthWork times the given value, so a later change of widthWork
        /// does not rescale it.
        /// </summary>
        private static float softTurnFactor = 2f;
        //
        //sections
        public static bool SectionsToUse = true;
        public static bool SectionsEnablePaint = false;
        /// <summary>
        /// Percentage of each section length used as the probe offset from a section edge.
        /// </summary>
        public static float SectionsOverPorcent = 70f;
        private static int sectionsCount = 2;
        private static bool sectionsEven = false;
        /// <summary>
        /// Cumulative distance from the centre to the outer edge of each left section, nearest
        /// section first; OutSectionrigth is the same for the right.
        /// </summary>
        private static float[] OutSectionLeft;
        /// <summary>
        /// Probe points per edge row: column 1 lies on the edge, columns 0 and 2 are offset to
        /// either side of it. InactSectionL1 and InactSectionR2 hold, per probe, whether it fell in
        /// worked area.
        /// </summary>
        private static CPointF[,] PaintSectionLeft;
        /// <summary>
        /// Probe offset for each section, its length times SectionsOverPorcent / 100.
        /// </summary>
        private static float[] PaintOutSectionLeft;
        private static bool[,] InactSectionL1;
        private static float[] OutSectionrigth;
        private static CPointF[,] PaintSectionRigth;
        private static float[] PaintOutSectionRigth;
        private static bool[,] InactSectionR2;
        /// <summary>
        /// Result of GetSectionsActiveV0, indexed like the SectionsLength passed to
        /// SectionsUpdateArrays; false marks a section found over worked area.
        /// </summary>
        private static bool[] SectionsActive;
        /// <summary>
        /// Stores in LineLength the straight distance from the last accepted position to the
        /// current one and returns whether it is above DistanceMinimumTwoPoint. From (0,0) to (3,4)
        /// the distance is 5, so with the minimum at 1 the result is true. The stored length is
        /// later used for area, so this must run before MarkPolygoneBufProcces in each step.
        /// </summary>
        private static bool HasOverLapInLine()
        {
            LineLength = (float) Math.Sqrt(Math.Pow((PointArray0Relatives.Y - PointCurrentRelative.Y), 2) + Math.Pow((PointArray0Relatives.X - PointCurrentRelative.X), 2));
            LineLength = Math.Abs(LineLength);
            if (LineLength > DistanceMinimumTwoPoint)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The comparison takes LineLength, as last set by HasOverLapInLine, against
        /// DistanceMaximumTwoPoint; ValorancionDeArregloV1 calls HasOverLapInLine just before this,
        /// so both tests see the same distance.
        /// </summary>
        private static bool MinimalDistanceTwoPoints()
        {
            float LineLengthTemp = (float)Math.Sqrt(Math.Pow((PointArray0Relatives.Y - PointCurrentRelative.Y), 2) + Math.Pow((PointArray0Relatives.X - PointCurrentRelative.X), 2));
            LineLengthTemp = Math.Abs(LineLength);
            if (LineLengthTemp > DistanceMaximumTwoPoint)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Euclidean distance between two CPointSInt16 values, divided by 10; (0,0) and (30,40)
        /// give 50 / 10 = 5.
        /// </summary>
        private static float DistBetween2points(CPointSInt16 P1, CPointSInt16 P2)
        {
            float L = (float)Math.Sqrt(Math.Pow((P2.Y - P1.Y), 2) + Math.Pow((P2.X - P1.X), 2));
            L = Math.Abs(L) / 10;
            return L;
        }
        /// <summary>
        /// Perpendicular distance of the current position from the line through
        /// PointArray1Relatives and PointArray0Relatives: the 2D cross product divided by the
        /// length of that line. With P1 (0,0), P0 (10,0) and current (15,2), the numerator is
        /// 10*(0-2) - (0-15)*0 = -20, the length is 10, and the distance 2 exceeds the default 0.4.
        /// ValorancionDeArregloV1 calls it only after a strip is started, when the two accepted
        /// points differ, so the length is nonzero.
        /// </summary>
        private static bool HasOverLapWidthRect()
        {
            double RectHigthDes = ((PointArray0Relatives.X - PointArray1Relatives.X) * (PointArray1Relatives.Y - PointCurrentRelative.Y) - (PointArray1Relatives.X - PointCurrentRelative.X) * (PointArray0Relatives.Y - PointArray1Relatives.Y)) / Math.Sqrt(
                                    Math.Pow((PointArray0Relatives.X - PointArray1Relatives.X), 2) + Math.Pow((PointArray0Relatives.Y - PointArray1Relatives.Y), 2));
            RectHigthDes = Math.Abs(RectHigthDes);
            if (RectHigthDes > DesDistanceRectToPoint)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Compares the slopes of AB and BC as angles from atan(dy/dx), turned into degrees at
        /// 57.2957 per radian, against DesAngular. A (0,0), B (1,0), C (2,1) give 0° and 45°, so
        /// the result is true. As only the ratio is used, a segment and its reverse give the same
        /// angle, and a vertical segment gives ±90° through an infinite ratio.
        /// </summary>
        private static bool DesvAngular(CPointF A, CPointF B, CPointF C)
        {
            double VSlope, VSlope2;
            VSlope = Math.Atan((B.Y - A.Y) / (B.X - A.X));
            VSlope2 = Math.Atan((C.Y - B.Y) / (C.X - B.X));
            double DesVTemp = Math.Abs((VSlope2 - VSlope) * 57.2957);
            if (DesVTemp > DesAngular)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when the current position differs from the last accepted one in either coordinate.
        /// </summary>
        private static bool IsPointToSave()
        {
            if (PointCurrentRelative.X != PointArray0Relatives.X || PointCurrentRelative.Y != PointArray0Relatives.Y)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the centre of the bounding box of processPoints. Points (0,0), (4,2) and (2,6)
        /// give the box 0..4 by 0..6 and the centre (2,3); with an empty list the result is (0,0).
        /// </summary>
        private static void GetPointInReferenceFromFileData(out CPointF Pi)
        {
            float xm = 0, ym = 0;
            float xM = 0, yM = 0;
            if(processPoints.Count > 0)
            {
                xm = processPoints[0].X;
                ym = processPoints[0].Y;
                xM = processPoints[0].X;
                yM = processPoints[0].Y;
            
                for (int i = 0; i < processPoints.Count; i++)
                {
                    if (processPoints[i].X < xm)
                    {
                        xm = processPoints[i].X;
                    }
                    if (processPoints[i].Y < ym)
                    {
                        ym = processPoints[i].Y;
                    }
                    if (processPoints[i].X > xM)
                    {
                        xM = processPoints[i].X;
                    }
                    if (processPoints[i].Y > yM)
                    {
                        yM = processPoints[i].Y;
                    }
                }
            }
            Pi.X=(xm+xM)/2;
            Pi.Y=(ym+yM)/2;
        }
        /// <summary>
        /// Widens the header bounding box with the points of the open strip and recentres
        /// PointCentralUtmShape on it. The box starts from the current header values, so it only
        /// grows; with an empty strip nothing changes.
        /// </summary>
        private static void GetPointInReference()
        {
            CPointD Pmin = new CPointD( MainFileHeader.BoundingBoxXmin, MainFileHeader.BoundingBoxYmin);
            CPointD Pmax = new CPointD(MainFileHeader.BoundingBoxXmax, MainFileHeader.BoundingBoxYmax);

            if (processPoints.Count > 0)
            {

                for (int i = 0; i < processPoints.Count; i++)
                {
                    if (processPoints[i].X < Pmin.X)
                    {
                        Pmin.X = processPoints[i].X;
                    }
                    if (processPoints[i].Y < Pmin.Y)
                    {
                        Pmin.Y = processPoints[i].Y;
                    }
                    if (processPoints[i].X > Pmax.X)
                    {
                        Pmax.X = processPoints[i].X;
                    }
                    if (processPoints[i].Y > Pmax.Y)
                    {
                        Pmax.Y = processPoints[i].Y;
                    }
                }
                MainFileHeader.BoundingBoxXmax = Pmax.X;
                MainFileHeader.BoundingBoxYmax = Pmax.Y;
                MainFileHeader.BoundingBoxXmin = Pmin.X;
                MainFileHeader.BoundingBoxYmin = Pmin.Y;
                PointCentralUtmShape.X = (float) ((MainFileHeader.BoundingBoxXmin + MainFileHeader.BoundingBoxXmax) / 2);
                PointCentralUtmShape.Y = (float)((MainFileHeader.BoundingBoxYmin + MainFileHeader.BoundingBoxYmax) / 2);
            }
        }
        /// <summary>
        /// Recomputes the discrimination radius before rebuilding the active list, since the list
        /// depends on it; the setters for zoom, width and factor call this.
        /// </summary>
        public static void UpdateDiscriminate()
        {
            calcCoordenadasScreenPerTask();
            ProccessDiscrinate(); 
        }
        /// <summary>
        /// Rebuilds the active polygon list, walking polygons from newest to oldest. The ten newest
        /// are kept whatever their distance; each older one is kept when any of its four box
        /// corners or its centre lies closer than distanciaDescarteTargetAlert, or when
        /// allScreenDiscrimination is set. With 15 polygons, indices 14 to 5 are kept outright and
        /// 4 to 0 are tested. Only those five points are measured, so a polygon is left out when
        /// all of them are far, even if one of its edges passes near.
        /// </summary>
        public static void ProccessDiscrinate()
        {
            
            float DistAuxiliar0 = 0, DistAuxiliar1 = 0, DistAuxiliar2 = 0, DistAuxiliar3 = 0, DistAuxiliar4 = 0;
            bool flagInternalDespl = false;
            int Y_inc = 0;

            for (int z = 0; z < polygonCount; z++)
            {
                
                // The first ten places of the buffer take the newest polygons with no distance
                // test.
                if (Y_inc < 10)
                {
                    discriminationBuffer[Y_inc] = polygonCount - 1 - z;
                    Y_inc = Y_inc + 1;
                }
                else
                {
                    DistAuxiliar0 = GeometryGua.GetDistanceTwoAbsPointF(PointCurrentRelative, boundBottomLeft[polygonCount - 1 - z]);
                    DistAuxiliar1 = GeometryGua.GetDistanceTwoAbsPointF(PointCurrentRelative, boundBottomRight[polygonCount - 1 - z]);
                    DistAuxiliar2 = GeometryGua.GetDistanceTwoAbsPointF(PointCurrentRelative, boundTopRight[polygonCount - 1 - z]);
                    DistAuxiliar3 = GeometryGua.GetDistanceTwoAbsPointF(PointCurrentRelative, boundTopLeft[polygonCount - 1 - z]);
                    DistAuxiliar4 = GeometryGua.GetDistanceTwoAbsPointF(PointCurrentRelative, boundCenter[polygonCount - 1 - z]);

                    // A NaN radius, as calcCoordenadasScreenPerTask gives while widthOverlap is 0,
                    // makes every comparison here false.
                    flagInternalDespl = (DistAuxiliar0 < distanciaDescarteTargetAlert || DistAuxiliar1 < distanciaDescarteTargetAlert || DistAuxiliar2 < distanciaDescarteTargetAlert ||
                        DistAuxiliar3 < distanciaDescarteTargetAlert || DistAuxiliar4 < distanciaDescarteTargetAlert);

                    if (flagInternalDespl || allScreenDiscrimination)
                    {
                        discriminationBuffer[Y_inc] = polygonCount - 1 - z;
                        Y_inc = Y_inc + 1;
                    }
                }
            }
            // The result is copied across only once the whole list is built, so activePolygons
            // changes in one step.
            activePolygonCount = Y_inc;
            
            for (int p = 0; p < activePolygonCount; p++)
            {
                activePolygons[p] = discriminationBuffer[p];
            }
        }
        
        /// <summary>
        /// Draws the active committed polygons first and the open strip after them, with Grades
        /// kept for RotarPunto.
        /// </summary>
        public static void DrawAllPolygones(float Grades)
        {
            grades = Grades;
            
            DibujarPoligonosOrtogonales();
            DibujarPoligonosProcces();
        }
        /// <summary>
        /// Rotates rotatedPoint about the origin by grades degrees with x' = x cos + y sin and y' =
        /// -x sin + y cos, computed in double and truncated toward zero to int.
        /// </summary>
        private static void RotarPunto()
        {
            float AngleRad = (float)(grades * Math.PI / 180);
            rotatedPoint = new Point()
            {
                X = (int)(rotatedPoint.X * Math.Cos(AngleRad) + rotatedPoint.Y * Math.Sin(AngleRad)),
                Y = (int)(-rotatedPoint.X * Math.Sin(AngleRad) + rotatedPoint.Y * Math.Cos(AngleRad))
            };

        }
        /// <summary>
        /// Clears memory first, then, if a work is open, deletes its three files and starts it
        /// again under the same name and reference. The .GUAx delete has to come before
        /// CreateNewWork, which refuses a name whose .GUAx still exists.
        /// </summary>
        public static void DeleteFiles()
        {
            //borra las listas internas
            ClearAllLists();
            //coloca en cero los archivos.
            if (fileOpenOk)
            {
                if (File.Exists(pathFileLoaded + ".GUAx")) File.Delete(pathFileLoaded + ".GUAx");
                if (File.Exists(pathFileLoaded + ".GUAd")) File.Delete(pathFileLoaded + ".GUAd");
                if (File.Exists(pathFileLoaded + ".GUAc")) File.Delete(pathFileLoaded + ".GUAc");
                //inicia
                CreateNewWork(FileName, DatumReference);
            }
        }
        /// <summary>
        /// Resets the in-memory map to empty. Setting polygonCount and NumPointsShape to zero is
        /// what leaves the old array contents unused, and the zeroed boxes keep IsPointInAnyBounds
        /// from matching earlier entries. The error list and the capacity flag are reset too.
        /// </summary>
        public static void ClearAllLists()
        {
            ListErrores.Clear();
            messages.Clear();
            //
            trackPoints.Clear();
            for (int i = 0; i < 10000; i++)
            {
                pointsX[i] = 0;
                pointsY[i] = 0;
            }
            for (int i = 0; i < 450; i++)
            {
                polygonPointCounts[i] = 0;
                polygonOffsets[i] = 0;
                boundBottomLeft[i].X = 0;
                boundBottomLeft[i].Y = 0;
                boundBottomRight[i].X = 0;
                boundBottomRight[i].Y = 0;
                boundTopRight[i].X = 0;
                boundTopRight[i].Y = 0;
                boundTopLeft[i].X = 0;
                boundTopLeft[i].Y = 0;
            }
            processPoints.Clear();
            NumPointsShape = 0;
            polygonCount = 0;
            LimitCapacityReached = false;
            isPolygonStarted = false;
            hasReferencePoint = false;
            HectareasUpdate = 0;
            Hectareas = 0;
        }
       
        /// <summary>
        /// Starts a new work named file with reference PRef and returns whether it is open. An
        /// existing .GUAx with that name shows a message and leaves fileOpenOk false; otherwise
        /// leftover .GUAd and .GUAc files are deleted and memory is cleared. No .GUAx is written
        /// here, and DatumReference is taken even when the name is refused.
        /// </summary>
        public static bool CreateNewWork(string file, CPointD PRef)
        {
            fileOpenOk = false;
            DatumReference = PRef;
            if (System.IO.File.Exists(pathWorks + "\\" + file + ".GUAx"))
            {
                CMensajeOK M = new CMensajeOK("El archivo con el mismo nombre ya existe\n Cambie el nombre", "");
                M.ShowDialog();
                M.Close();
            }
            else
            {
                try
                {
                    fileName = file;
                    pathFileLoaded = pathWorks + "\\" + fileName;
                    if (System.IO.File.Exists(pathFileLoaded + ".GUAd")) System.IO.File.Delete(pathFileLoaded + ".GUAd");
                    if (System.IO.File.Exists(pathFileLoaded + ".GUAc")) System.IO.File.Delete(pathFileLoaded + ".GUAc");
                    ClearAllLists();
                    fileOpenOk = true;
                }
                catch
                {
                    // A failure while deleting or clearing leaves the work closed and records the
                    // error in ListErrores.
                    fileOpenOk = false;
                    ListErrores.Add("MapJob/FileOpenOrDefine/Not Open Files");
                }
            }
            return fileOpenOk;
        }
        /// <summary>
        /// Widens the header box with the open strip, then takes its larger side; a box 120 wide
        /// and 80 high gives 120.
        /// </summary>
        private static void CalculateMaxExtension()
        {
            GetPointInReference();
            float Dx = (float)Math.Abs(MainFileHeader.BoundingBoxXmin - MainFileHeader.BoundingBoxXmax);
            float Dy = (float)Math.Abs(MainFileHeader.BoundingBoxYmin - MainFileHeader.BoundingBoxYmax);
            MaximExtensionField = Dx;
            if (Dy > MaximExtensionField)
            {
                MaximExtensionField = Dy;
            }
        }
        /// <summary>
        /// This writes a version-1 work: a header followed by raw point pairs in .GUAx, and one
        /// Int32 count per polygon in .GUAd. A write error in either file gives false.
        /// </summary>
        public static bool SaveListsToFileV1(bool FileHeader)
        {
            bool saved = true;
            try
            {
                // With FileHeader true the box is recomputed from committed points only, before
                // any write, so the header written below matches them.
                if (FileHeader)
                {
                    CalculateHeaderDataShape();
                }
                // Create the writer for data.
                using (BinaryWriter w = new BinaryWriter(new FileStream(pathFileLoaded + ".GUAx", FileMode.Create, FileAccess.Write)))
                {
                    // LoadListsFromFileV1 reads these back in this order as nine Int32 values and
                    // eight doubles, 36 + 64 = 100 bytes, so the order and field types here have
                    // to stay in step with it and with its 100-byte length check.
                    w.Write(MainFileHeader.iFileCode);
                    w.Write(MainFileHeader.TypeGuie);
                    w.Write(MainFileHeader.OffsetSimulator);
                    w.Write(MainFileHeader.iNoUsado2);
                    w.Write(MainFileHeader.iNoUsado3);
                    w.Write(MainFileHeader.TypeFile);
                    w.Write(MainFileHeader.iFileLength);
                    w.Write(MainFileHeader.iVerssion);
                    w.Write(MainFileHeader.iShapeType);
                    w.Write(MainFileHeader.BoundingBoxXmin);
                    w.Write(MainFileHeader.BoundingBoxYmin);
                    w.Write(MainFileHeader.BoundingBoxXmax);
                    w.Write(MainFileHeader.BoundingBoxYmax);
                    w.Write(MainFileHeader.BoundingBoxZMin);
                    w.Write(MainFileHeader.BoundingBoxZMax);
                    w.Write(MainFileHeader.BoundingBoxMMin);
                    w.Write(MainFileHeader.BoundingBoxMMax);

                    
                    // Points are written polygon by polygon through the offsets, 16 bytes each as
                    // two doubles, so polygons of 4 and 6 points add 160 bytes after the header.
                    for (int i = 0; i < polygonCount; i++)
                    {
                        //alojamos la posicion exacta para i
                        for (int j = 0; j < polygonPointCounts[i]; j++)
                        {
                            int Phelper = polygonOffsets[i] + j;
                            w.Write((double)pointsX[Phelper]);
                            w.Write((double)pointsY[Phelper]);
                        }
                    }
                    w.Close();
                }
            }
            catch
            {
                saved = false;
            }
            //
            //file de datos
            //
            try
            {
                // The count file is written in its own try, so it is still attempted when the
                // point file failed; either failure makes the result false.
                using (BinaryWriter wl = new BinaryWriter(new FileStream(pathFileLoaded + ".GUAd", FileMode.Create, FileAccess.Write)))
                {
                    for (int i = 0; i < polygonCount; i++)
                    {
                        wl.Write(polygonPointCounts[i]);
                    }
                    wl.Close();
                }
            }
            catch
            {
                saved = false;
            }
            return saved;
        }
        /// <summary>
        /// Opens the work named file from pathWorks, reading .GUAx as a header followed by point
        /// pairs and .GUAd as one count per polygon, then rebuilds offsets, boxes and extent.
        /// </summary>
        public static bool LoadListsFromFileV1(string file)
        {
            // The flag is cleared first so that any failure below leaves the work reported as not
            // open.
            fileOpenOk = false;
            fileName = file;
            pathFileLoaded = pathWorks + "\\" + fileName;
            
            // Both files are needed; when either is missing, nothing in memory changes and false
            // is returned.
            if (System.IO.File.Exists(pathFileLoaded + ".GUAx") && System.IO.File.Exists(pathFileLoaded + ".GUAd"))
            {
                try
                {
                    using (BinaryReader bin = new BinaryReader(File.OpenRead(pathFileLoaded + ".GUAx")))
                    {
                        // With fewer than 100 bytes the header is left as it was and the point
                        // loop below starts from the beginning of the file.
                        if (bin.BaseStream.Length >= 100)
                        {
                            MainFileHeader.iFileCode = bin.ReadInt32();
                            MainFileHeader.TypeGuie = bin.ReadInt32();
                            MainFileHeader.OffsetSimulator = bin.ReadInt32();
                            MainFileHeader.iNoUsado2 = bin.ReadInt32();
                            MainFileHeader.iNoUsado3 = bin.ReadInt32();
                            MainFileHeader.TypeFile = bin.ReadInt32();
                            MainFileHeader.iFileLength = bin.ReadInt32();
                            MainFileHeader.iVerssion = bin.ReadInt32();
                            MainFileHeader.iShapeType = bin.ReadInt32();
                            MainFileHeader.BoundingBoxXmin = bin.ReadDouble();
                            MainFileHeader.BoundingBoxYmin = bin.ReadDouble();
                            MainFileHeader.BoundingBoxXmax = bin.ReadDouble();
                            MainFileHeader.BoundingBoxYmax = bin.ReadDouble();
                            MainFileHeader.BoundingBoxZMin = bin.ReadDouble();
                            MainFileHeader.BoundingBoxZMax = bin.ReadDouble();
                            MainFileHeader.BoundingBoxMMin = bin.ReadDouble();
                            // The reference point comes back from the M fields, where
                            // CalculateHeaderDataShape and UpdateHeaderData store it.
                            DatumReference.X = MainFileHeader.BoundingBoxMMin;
                            MainFileHeader.BoundingBoxMMax = bin.ReadDouble();
                            DatumReference.Y = MainFileHeader.BoundingBoxMMax;
                            PointCentralUtmShape.X = (float) ((MainFileHeader.BoundingBoxXmin + MainFileHeader.BoundingBoxXmax) / 2);
                            PointCentralUtmShape.Y = (float) ((MainFileHeader.BoundingBoxYmin + MainFileHeader.BoundingBoxYmax) / 2);
                        }

                        //Limpia las listas
                        ClearAllLists();
                        // The lists were cleared only after the header read; ClearAllLists leaves
                        // MainFileHeader and DatumReference as they were just read.
                        NumPointsShape = 0;
                        // Each point is 16 bytes. A trailing partial point, or more points than
                        // pointsX holds, throws; the empty catch swallows it, the points read so
                        // far stay, and the count check below decides fileOpenOk.
                        while (bin.BaseStream.Position < bin.BaseStream.Length)
                        {
                            CPointF temp;
                            temp.X = (float)(bin.ReadDouble());
                            temp.Y = (float)(bin.ReadDouble());
                            pointsX[NumPointsShape] = temp.X;
                            pointsY[NumPointsShape] = temp.Y;
                            NumPointsShape++;
                        }
                        bin.Close();
                    }
                }
                catch
                {

                }
                //
                try
                {
                    using (BinaryReader binl = new BinaryReader(File.OpenRead(pathFileLoaded + ".GUAd")))
                    {
                        int j = 0;
                        // Each count also fixes the next offset: counts 4 and 6 give offsets 0, 4,
                        // 10 and polygonCount 2.
                        polygonOffsets[0] = 0;
                        while (binl.BaseStream.Position < binl.BaseStream.Length)
                        {
                            polygonPointCounts[j] = binl.ReadInt32();

                            polygonOffsets[j + 1] = polygonOffsets[j] + polygonPointCounts[j];

                            j++;
                        }
                        polygonCount = j;
                        binl.Close();
                    }
                    // fileOpenOk becomes true only when the count file was read and its counts
                    // add up to the points read from the point file.
                    fileOpenOk = polygonOffsets[polygonCount] == NumPointsShape;
                }
                catch
                {

                }
                // Boxes and extent are rebuilt from the loaded points even when the counts did not
                // match.
                calcCenterPerPolygon();
                CalculateMaxExtension();
                // Same limits as a commit, so a loaded work that is already full cannot be
                // extended.
                if (polygonCount >= 447) LimitCapacityReached = true;
                if (NumPointsShape > 9856) LimitCapacityReached = true;
            }
            return fileOpenOk;
        }
        // calcula los limites de poligono para funciones internas
        private static void calcCenterPerPolygon()
        {
            // For each committed polygon, scans its points from its offset for the extremes and
            // writes the four box corners and the centre. Points (0,0), (4,2) and (2,6) give
            // corners (0,0), (4,0), (4,6), (0,6) and centre (2,3).
            int h;
            float Xm = 0, Ym = 0;
            float XM = 0, YM = 0;
            for (int j = 0; j < polygonCount; j++)
            {
                Xm = pointsX[polygonOffsets[j]];
                Ym = pointsY[polygonOffsets[j]];
                XM = pointsX[polygonOffsets[j]];
                YM = pointsY[polygonOffsets[j]];
                for (int i = 0; i < polygonPointCounts[j]; i++)
                {
                    h = polygonOffsets[j] + i;
                    if (pointsX[h] < Xm)
                    {
                        Xm = pointsX[h];
                    }
                    if (pointsY[h] < Ym)
                    {
                        Ym = pointsY[h];
                    }
                    if (pointsX[h] > XM)
                    {
                        XM = pointsX[h];
                    }
                    if (pointsY[h] > YM)
                    {
                        YM = pointsY[h];
                    }
                }
                boundBottomLeft[j].X = Xm;
                boundBottomLeft[j].Y = Ym;
                boundBottomRight[j].X = XM;
                boundBottomRight[j].Y = Ym;
                boundTopRight[j].X = XM;
                boundTopRight[j].Y = YM;
                boundTopLeft[j].X = Xm;
                boundTopLeft[j].Y = YM;
                boundCenter[j].X = (Xm + XM) / 2;
                boundCenter[j].Y = (Ym + YM) / 2;
            }
        }
        private static void calcCorners()
        {
            int h;
            float Xm = 0, Ym = 0;
            float XM = 0, YM = 0;
            for (int j = 0; j < polygonCount; j++)
            {
                Xm = pointsX[polygonOffsets[j]];
                Ym = pointsY[polygonOffsets[j]];
                XM = pointsX[polygonOffsets[j]];
                YM = pointsY[polygonOffsets[j]];
                for (int i = 0; i < polygonPointCounts[j]; i++)
                {
                    h = polygonOffsets[j] + i;
                    if (pointsX[h] < Xm)
                    {
                        Xm = pointsX[h];
                    }
                    if (pointsY[h] < Ym)
                    {
                        Ym = pointsY[h];
                    }
                    if (pointsX[h] > XM)
                    {
                        XM = pointsX[h];
                    }
                    if (pointsY[h] > YM)
                    {
                        YM = pointsY[h];
                    }
                }

            }
        }
        /// <summary>
        /// Opens .GUAd, creating an empty one if missing, and derives from its length the number of
        /// 8-byte records and the offset stored in the last one. A 124-byte file gives (124 - 100)
        /// / 8 = 3 records.
        /// </summary>
        private static void GetRecordCountAndLastOffset(out int recordCount, out int lastOffset)
        {
            recordCount = -1;
            Stream filestreamDesc = null;
            filestreamDesc = new FileStream(pathFileLoaded + ".GUAd", FileMode.OpenOrCreate, FileAccess.Read);
            // The count assumes a 100-byte header followed by 8-byte records. With a 100-byte
            // file, or a new or shorter one, the count is 0 and the starting offset is 50.
            recordCount = (int)(filestreamDesc.Length - 100) / 8;
            if (recordCount < 0)
            {
                recordCount = 0;
            }
            if (recordCount == 0)
            {
                lastOffset = 50;

            }
            else
            {
                // The first 4 bytes of the last 8-byte record are converted with
                // ByteOrderConverter.ReadInt32 before use.
                filestreamDesc.Seek(-8, SeekOrigin.End);
                // These 4 bytes hold the recordOffset that SaveListsToFileV0 writes first in each
                // record, so the next record's offset continues from it.
                byte[] bufferD = new byte[4];
                filestreamDesc.Read(bufferD, 0, 4);
                lastOffset = ByteOrderConverter.ReadInt32(bufferD, 0, true);
            }
            filestreamDesc.Close();
        }
        /// <summary>
        /// Appends to .GUAx and .GUAd only the polygons not yet recorded, judged by the record
        /// count in .GUAd, then rewrites both headers. Nothing is written while the work is closed
        /// or saving is off, or when every committed polygon already has a record.
        /// </summary>
        public static void SaveListsToFileV0()
        {
            if (fileOpenOk)
            {
                if (EnableSaveToFile)
                {
                    int PosXFile;
                    GetRecordCountAndLastOffset(out PosXFile, out int lastOffset);
                    // PosXFile is both the number of records already stored and the index of the
                    // first polygon to write.
                    if (polygonCount > PosXFile)
                    {
                        // Create the writer for data.
                        using (BinaryWriter w = new BinaryWriter(new FileStream(pathFileLoaded + ".GUAx",
                            FileMode.OpenOrCreate, FileAccess.Write)))
                        using (BinaryWriter wl = new BinaryWriter(new FileStream(pathFileLoaded + ".GUAd",
                            FileMode.OpenOrCreate, FileAccess.Write)))
                        {
                            // With no record counted yet, both files start with room for the
                            // 100-byte header that UpdateHeaderData writes.
                            if (PosXFile == 0)
                            {
                                w.BaseStream.SetLength(100);
                                wl.BaseStream.SetLength(100);
                            }
                            // Writing continues at the end of each file, after the header space or
                            // the last record.
                            w.Seek(0, SeekOrigin.End);
                            wl.Seek(0, SeekOrigin.End);


                            for (; polygonCount > PosXFile; PosXFile++)
                            {

                                // Each record begins with its number, counted from 1, and
                                // contentLength, both passed through ByteOrderConverter; the
                                // remaining fields are written as BinaryWriter writes them, and
                                // the four bounding box doubles are fixed values.
                                w.Write(ByteOrderConverter.ReadInt32(BitConverter.GetBytes(PosXFile + 1), 0, true));
                                // The content length is given in 16-bit words, 16 bytes per point.
                                // For example, a polygon of 10 points gives (48+160)/2 = 104.
                                int contentLength = (48 + polygonPointCounts[PosXFile] * 16) / 2;
                                w.Write(ByteOrderConverter.ReadInt32(BitConverter.GetBytes(contentLength), 0, true));
                                w.Write(5);//_ShapeType
                                w.Write((double)5);//BoundingBoxXmin
                                w.Write((double)5);//BoundingBoxYmin
                                w.Write((double)5);//BoundingBoxXmax
                                w.Write((double)5);//BoundingBoxYmax
                                w.Write(1);//NumParts
                                w.Write(polygonPointCounts[PosXFile]);//_NumPoints
                                w.Write(0);//0
                                for (int i = 0; i < polygonPointCounts[PosXFile]; i++)
                                {
                                    w.Write((double)pointsX[polygonOffsets[PosXFile] + i]);
                                    w.Write((double)pointsY[polygonOffsets[PosXFile] + i]);
                                }
                                // The index entry points at the record's start in 16-bit words.
                                // The first sits at 50, just past the 100-byte header; each later
                                // one adds the previous record's 8-byte lead plus its 48 + 16n
                                // content bytes, halved. After a first polygon of 10 points at 50,
                                // the next is at 50 + (56 + 160) / 2 = 158.
                                int recordOffset = 50;
                                if (PosXFile > 0)
                                {
                                    recordOffset = lastOffset + (56 + polygonPointCounts[PosXFile - 1] * 16) / 2;
                                }
                                wl.Write(ByteOrderConverter.ReadInt32(BitConverter.GetBytes(recordOffset), 0, true));
                                wl.Write(ByteOrderConverter.ReadInt32(BitConverter.GetBytes(contentLength), 0, true));
                                lastOffset = recordOffset;

                            }
                            // Both streams are closed before UpdateHeaderData opens the same files
                            // for writing again; a FileStream opened without a FileShare argument
                            // lets others only read, so that second open would fail while these
                            // are still open.
                            w.Close();
                            wl.Close();
                            UpdateHeaderData();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites the headers of both files in place from the committed points and fixed file
        /// codes. .GUAx gets the code and TypeFile at its start, .GUAd only the code; both then
        /// get, from byte 24, the length, version, shape type and the eight box and reference
        /// values, in the order LoadListsFromFileV1 reads them, and the bytes in between keep their
        /// content. The writes stay inside the header, so the .GUAx length measured first still
        /// holds afterwards.
        /// </summary>
        private static void UpdateHeaderData()
        {
            GetRecordCountAndLastOffset(out int recordCount, out int DLen);
            // The header length is in 16-bit words: .GUAx gives its own length, and .GUAd a
            // 100-byte header and 8 bytes per record, so 3 records give (100+24)/2 = 62.
            MainFileHeader.iFileLength = (int)(new FileInfo(pathFileLoaded + ".GUAx").Length / 2);
            MainFileHeader.iFileCode = 9994;
            MainFileHeader.TypeFile = 12;
            MainFileHeader.iShapeType = 5;
            MainFileHeader.iVerssion = 1000;
            CPointD PbbMin = new CPointD(0,0);
            CPointD PbbMax = new CPointD(0,0);
            // With no committed points the box stays at (0,0) to (0,0); otherwise it starts from
            // the first point, so coordinates that are all negative or all large still give the
            // right extremes.
            if (NumPointsShape > 0)
            {
                PbbMin.X = pointsX[0];
                PbbMin.Y = pointsY[0];
                PbbMax =  PbbMin;
            }
            for (int i = 0; i < NumPointsShape; i++)
            {
                CPointF temp= new CPointF(pointsX[i],pointsY[i]);
                if (temp.X < PbbMin.X)
                {
                    PbbMin.X = temp.X;
                }
                if (temp.Y < PbbMin.Y)
                {
                    PbbMin.Y = temp.Y;
                }
                if (temp.X > PbbMax.X)
                {
                    PbbMax.X = temp.X;
                }
                if (temp.Y > PbbMax.Y)
                {
                    PbbMax.Y = temp.Y;
                }
            }
            MainFileHeader.BoundingBoxXmax = PbbMax.X;
            MainFileHeader.BoundingBoxYmax = PbbMax.Y;
            MainFileHeader.BoundingBoxXmin = PbbMin.X;
            MainFileHeader.BoundingBoxYmin = PbbMin.Y;
            PointCentralUtmShape.X = (float) ((MainFileHeader.BoundingBoxXmin + MainFileHeader.BoundingBoxXmax) / 2);
            PointCentralUtmShape.Y = (float) ((MainFileHeader.BoundingBoxYmin + MainFileHeader.BoundingBoxYmax) / 2);
            MainFileHeader.BoundingBoxMMin = DatumReference.X;
            MainFileHeader.BoundingBoxMMax = DatumReference.Y;

            FileStream filestream = new FileStream(pathFileLoaded + ".GUAx", FileMode.OpenOrCreate, FileAccess.Write);
            BinaryWriter wx = new BinaryWriter(filestream);

            filestream.Seek(0, SeekOrigin.Begin);
            wx.Write(ByteOrderConverter.ReadInt32(BitConverter.GetBytes(MainFileHeader.iFileCode), 0, true));
            wx.Write(ByteOrderConverter.ReadInt32(BitConverter.GetBytes(MainFileHeader.TypeFile), 0, true));
            wx.Seek(24, SeekOrigin.Begin);
            wx.Write(ByteOrderConverter.ReadInt32(BitConverter.GetBytes(MainFileHeader.iFileLength), 0, true));
            wx.Write(MainFileHeader.iVerssion);
            wx.Write(MainFileHeader.iShapeType);
            wx.Write(MainFileHeader.BoundingBoxXmin);
            wx.Write(MainFileHeader.BoundingBoxYmin);
            wx.Write(MainFileHeader.BoundingBoxXmax);
            wx.Write(MainFileHeader.BoundingBoxYmax);
            wx.Write(MainFileHeader.BoundingBoxZMin);
            wx.Write(MainFileHeader.BoundingBoxZMax);
            wx.Write(MainFileHeader.BoundingBoxMMin);
            wx.Write(MainFileHeader.BoundingBoxMMax);
            filestream.Close();

            filestream = new FileStream(pathFileLoaded + ".GUAd", FileMode.OpenOrCreate, FileAccess.Write);
            wx = new BinaryWriter(filestream);
            
            wx.Seek(0, SeekOrigin.Begin);
            wx.Write(ByteOrderConverter.ReadInt32(BitConverter.GetBytes(MainFileHeader.iFileCode), 0, true));
            wx.Seek(24, SeekOrigin.Begin);
            wx.Write(ByteOrderConverter.ReadInt32(BitConverter.GetBytes((100 + recordCount * 8) / 2), 0, true));
            wx.Write(MainFileHeader.iVerssion);
            wx.Write(MainFileHeader.iShapeType);

            wx.Write(MainFileHeader.BoundingBoxXmin);
            wx.Write(MainFileHeader.BoundingBoxYmin);

            wx.Write(MainFileHeader.BoundingBoxXmax);
            wx.Write(MainFileHeader.BoundingBoxYmax);
            wx.Write(MainFileHeader.BoundingBoxZMin);
            wx.Write(MainFileHeader.BoundingBoxZMax);
            wx.Write(MainFileHeader.BoundingBoxMMin);
            wx.Write(MainFileHeader.BoundingBoxMMax);

            wx.Close();
        }
        /// <summary>
        /// Computes the header bounding box and centre from the committed points, as
        /// UpdateHeaderData does, and puts DatumReference in the M fields, without touching the
        /// files, the file code, the version or the length.
        /// </summary>
        private static void CalculateHeaderDataShape()
        {
            MainFileHeader.TypeFile = 12;
            MainFileHeader.iShapeType = 5;
            CPointD PbbMin = new CPointD(0,0);
            CPointD PbbMax = new CPointD(0,0);
            if (NumPointsShape > 0)
            {
                PbbMin.X = pointsX[0];
                PbbMin.Y = pointsY[0];
                PbbMax = PbbMin;
            }
            for (int i = 0; i < NumPointsShape; i++)
            {
                CPointF temp;
                temp.X = pointsX[i];
                temp.Y = pointsY[i];
                if (temp.X < PbbMin.X)
                {
                    PbbMin.X = temp.X;
                }
                if (temp.Y < PbbMin.Y)
                {
                    PbbMin.Y = temp.Y;
                }
                if (temp.X > PbbMax.X)
                {
                    PbbMax.X = temp.X;
                }
                if (temp.Y > PbbMax.Y)
                {
                    PbbMax.Y = temp.Y;
                }
            }
            MainFileHeader.BoundingBoxXmax = PbbMax.X;
            MainFileHeader.BoundingBoxYmax = PbbMax.Y;
            MainFileHeader.BoundingBoxXmin = PbbMin.X;
            MainFileHeader.BoundingBoxYmin = PbbMin.Y;
            PointCentralUtmShape.X = (float) ((MainFileHeader.BoundingBoxXmin + MainFileHeader.BoundingBoxXmax) / 2);
            PointCentralUtmShape.Y = (float) ((MainFileHeader.BoundingBoxYmin + MainFileHeader.BoundingBoxYmax) / 2);
            MainFileHeader.BoundingBoxMMin = DatumReference.X;
            MainFileHeader.BoundingBoxMMax = DatumReference.Y;
            
        }
        /// <summary>
        /// Committed points plus those of the open strip.
        /// </summary>
        public static int CountPointMap()//devuelve los puntos existentes en la memoria
        {
            return NumPointsShape + processPoints.Count;
        }
        /// <summary>
        /// Absolute centre of the work: DatumReference plus the relative box centre, so reference
        /// (1000,2000) and centre (50,-20) give (1050,1980).
        /// </summary>
        public static CPointD GetPointCentroAbsolute()
        {
            return new CPointD() { X = DatumReference.X + PointCentralUtmShape.X, Y = DatumReference.Y + PointCentralUtmShape.Y };
        }
        /// <summary>
        /// Places markRect centred horizontally on the machine, Width wide, from the machine's row
        /// down to the bottom of the image. Machine (100,150), width 40 and image height 200 give X
        /// 80, Y 150, width 40, height 50.
        /// </summary>
        private static void UpdateMarkRect(float Width)
        {
            markRect.X = positionMachine.X - (int)(Width / 2);
            markRect.Y = positionMachine.Y;
            markRect.Width = (int)Width;
            markRect.Height = sizeImage.Height - positionMachine.Y;
        }

        /// <summary>
        /// The radius works out as widthOverlap * 800 / (412 * widthOverlap / zoomGeneral) *
        /// factor, so the width cancels: zoom 1 and factor 1 give 800 / 412 ≈ 1.94, zoom 2 about
        /// 3.88. With widthOverlap at 0, screenScale is 0, the float division gives infinity and
        /// the radius becomes NaN.
        /// </summary>
        private static void calcCoordenadasScreenPerTask()
        {
            screenScale = 412 * widthOverlap / zoomGeneral;
            float FR = 800 / screenScale;
            distanciaDescarteTargetAlert = widthOverlap * FR * factorAjusteDiscriminacion;
        }
        /// <summary>
        /// Handles one new position while mapping. The first after a reset only becomes the
        /// reference, and a repeat of the last accepted position does nothing. The first different
        /// one starts a strip; later ones either lay a new pair when accepted or stretch the last
        /// pair to the new position.
        /// </summary>
        private static void ValorancionDeArregloV1()
        {
            if (hasReferencePoint)
            {
                if (PointCurrentRelative.X != PointArray0Relatives.X || PointCurrentRelative.Y != PointArray0Relatives.Y)
                {//pregunto si hay cambio y si el hay cambio doy a diferenciar
                    if (isPolygonStarted)
                    {//habilita update si anteriormente se creo por lo menos un poligono
                        // All three tests run, and HasOverLapInLine has to come before
                        // MinimalDistanceTwoPoints, which reads the LineLength it sets. A position
                        // is accepted when it is farther than the minimum and drifts sideways more
                        // than DesDistanceRectToPoint, or when it is farther than the maximum.
                        // With both distances at 1, a position 0.8 away stretches the last pair
                        // and one 1.5 away lays a new pair.
                        bool HasPointDistance = HasOverLapWidthRect();
                        bool HasOverlappingInLine = HasOverLapInLine();
                        bool IsRadial = MinimalDistanceTwoPoints();
                        if ((HasOverlappingInLine && HasPointDistance != false) || IsRadial)
                        {
                            // The pair is laid before the reference points shift, because
                            // MarkPolygoneBufProcces takes the heading from PointArray0Relatives,
                            // which must still be the previous accepted position.
                            MarkPolygoneBufProcces(true, false);
                            PointArray1Relatives = PointArray0Relatives;
                            PointArray0Relatives = PointCurrentRelative;
                        }
                        else
                        {
                            // Not accepted: the last pair moves to the current position and only
                            // the provisional area grows.
                            MarkPolygoneBufProcces(false, false);//ya se uno el poligono
                        }

                    }
                    else
                    {

                        // On the first accepted point of a strip, two pairs are laid down: one at
                        // the previous position (FromLastPoint) and one at the current position.
                        // This gives the strip a nonzero starting segment. Only the second pair
                        // adds area: the new segment, from the previous position to this one.
                        LineLength = 0;
                        MarkPolygoneBufProcces(true, true);
                        HasOverLapInLine();
                        MarkPolygoneBufProcces(true, false);
                        isPolygonStarted = true;
                        PointArray1Relatives = PointArray0Relatives;
                        PointArray0Relatives = PointCurrentRelative;
                    }


                }
            }
            else
            {
                // Both reference points take the same position, so the next different position
                // goes to the strip-start branch and HasOverLapWidthRect is not reached with a
                // zero-length line.
                PointArray1Relatives = PointCurrentRelative;
                PointArray0Relatives = PointCurrentRelative;
                hasReferencePoint = true;
            }
        }
        /// <summary>
        /// Adds a new left/right pair for the position (AddNewPoint) or moves the last pair to it.
        /// FromLastPoint places the pair at the previous accepted position instead of the current
        /// one. Before the pair geometry, the section probes are placed and tested against the
        /// worked area, which at that moment does not yet include the pair being laid.
        /// </summary>
        private static void MarkPolygoneBufProcces(bool AddNewPoint, bool FromLastPoint)
        {
            int i, j;
            CPointF PointBase;
            float AngleRad;
            CPointF PointLeft = new CPointF();
            CPointF PointRight = new CPointF();
            CPointF LastA, LastB, PrevA, PrevB, PrevC, PrevD;
            bool LinesIntersect, SegmentsIntersect;
            bool LinesIntersectLeft, SegmentsIntersectLeft;
            bool LinesIntersectRight, SegmentsIntersectRight;
            float Side, SideLeft, SideRight;
            float DistLast;
            CPointF CrossLeft = new CPointF(), CrossRight = new CPointF();
            CPointF Aux0 = new CPointF(), Aux1 = new CPointF(), Aux2 = new CPointF(), Aux3 = new CPointF(), Aux4 = new CPointF(), Aux5 = new CPointF(), Aux6 = new CPointF();
            // Once the capacity flag is set, no more points are added or moved until the lists are
            // cleared. The open strip counts towards it, so its commit still fits the arrays.
            if (CountPointMap() > 9856) LimitCapacityReached = true;
            if (!LimitCapacityReached)
            {
                if (FromLastPoint)
                {
                    PointBase = PointArray0Relatives;
                }
                else
                {
                    PointBase = pointCurrent;
                }
                // The heading runs from the previous accepted position to the current one, even
                // when the pair is placed at the previous position.
                AngleRad = GeometryGua.GetRadianFromTwoPoint(PointArray0Relatives, pointCurrent);
                // With sections in use, BufferInternalOutSec and calcActiveSectionOut need the
                // arrays that SectionsUpdateArrays creates, so it must have run before mapping.
                if (SectionsToUse)
                {
                    BufferInternalOutSec(PointBase, AngleRad);
                    calcActiveSectionOut();
                }
                // Left point at heading + 90° and right point at heading − 90°, each widthWork / 2
                // from the base as passed to GetNewPointOrgRadLong, so the pair spans the full
                // work width.
                if (!SectionsEnablePaint)
                {
                    PointLeft = GeometryGua.GetNewPointOrgRadLong(PointBase, AngleRad + (float)(Math.PI / 2), widthWork / 2);
                    PointRight = GeometryGua.GetNewPointOrgRadLong(PointBase, AngleRad - (float)(Math.PI / 2), widthWork / 2);
                }
                // A new pair records its base point in trackPoints and adds the finished segment
                // to the area.
                if (AddNewPoint)
                {
                    NewDataWasAdded = true;
                    trackPoints.Add(PointBase);
                    // Area is in hectares when the units are metres: length times width divided by
                    // 10000 m² per hectare. LineLength is the value last computed by
                    // HasOverLapInLine, or zero for the first pair of a strip. The provisional
                    // total follows, as no segment is in progress past an accepted point.
                    Hectareas += LineLength * widthWork / 10000;
                    HectareasUpdate = Hectareas;
                    if (EnableCorrectionSalapado)
                    {
                        // Before the new pair is added, each existing pair i (left at i-2, right
                        // at i-1), from the newest down, is checked against each older pair j; the
                        // loop bounds keep j-4 at 0 or above, so at least three pairs are needed.
                        // When the two cross segments intersect, Side picks the side: below 0, the
                        // line of pair i meets the right edge PrevC–PrevA and both right points
                        // i-1 and j-1 move there; above 0, the left edge PrevD–PrevB is used and
                        // both left points move. A crossing of (NaN, NaN) is not used.
                        for (i = processPoints.Count; i > 5; i -= 2)
                        {
                            for (j = i - 2; j > 3; j -= 2)
                            {
                                LastA = processPoints.ElementAt(i - 1);
                                LastB = processPoints.ElementAt(i - 2);
                                PrevA = processPoints.ElementAt(j - 1);
                                PrevB = processPoints.ElementAt(j - 2);
                                PrevC = processPoints.ElementAt(j - 3);
                                PrevD = processPoints.ElementAt(j - 4);
                                LinesIntersect = false;
                                SegmentsIntersect = false;
                                Side = 0;
                                GeometryGua.FindIntersection(LastB, LastA, PrevA, PrevB, out LinesIntersect, out SegmentsIntersect, out Aux0, out Aux1, out Aux2, out Side);
                                if (SegmentsIntersect && Side < 0)
                                {
                                    LinesIntersectLeft = false;
                                    SegmentsIntersectLeft = false;
                                    SideLeft = 0;
                                    GeometryGua.FindIntersection(LastB, LastA, PrevA, PrevC, out LinesIntersectLeft, out SegmentsIntersectLeft, out Aux3, out Aux4, out CrossLeft, out SideLeft);
                                    if (LinesIntersectLeft && !object.Equals(CrossLeft, new CPointF(float.NaN, float.NaN)))
                                    {
                                        processPoints[i - 1] = CrossLeft;
                                        processPoints[j - 1] = CrossLeft;
                                    }
                                }
                                if (SegmentsIntersect && Side > 0)
                                {
                                    LinesIntersectRight = false;
                                    SegmentsIntersectRight = false;
                                    SideRight = 0;
                                    GeometryGua.FindIntersection(LastA, LastB, PrevB, PrevD, out LinesIntersectRight, out SegmentsIntersectRight, out Aux5, out Aux6, out CrossRight, out SideRight);
                                    if (LinesIntersectRight && !object.Equals(CrossRight, new CPointF(float.NaN, float.NaN)))
                                    {
                                        processPoints[i - 2] = CrossRight;
                                        processPoints[j - 2] = CrossRight;
                                    }
                                }
                            }
                        }
                    }
                    // The new pair is appended after the correction, so it is first checked when
                    // the next pair is added.
                    processPoints.Add(PointLeft);
                    processPoints.Add(PointRight);
                    // When the centre track turns by more than DesAngular, the flag is raised here
                    // and the strip is committed later, from the stretch branch, once the position
                    // has moved away.
                    if (GeometryGua.GetChangeGradeformArrayV1(trackPoints.ToArray(), DesAngular))
                    {
                        angleChangeDetected = true;
                        return;
                    }
                }
                else
                {
                    // Stretching needs at least one pair, which isPolygonStarted guarantees in
                    // ValorancionDeArregloV1; the area shown includes the segment in progress
                    // without adding it to Hectareas.
                    processPoints[processPoints.Count - 2] = PointLeft;
                    processPoints[processPoints.Count - 1] = PointRight;
                    HectareasUpdate = Hectareas + LineLength * widthWork / 10000;
                    if (angleChangeDetected)
                    {
                        // After a turn, the strip is committed only once the position is more than
                        // 10 from the last track point, and the commit keeps the last pair as the
                        // start of the next strip.
                        DistLast = GeometryGua.GetDistanceTwoAbsPointF(trackPoints[trackPoints.Count - 1], pointCurrent);
                        if (DistLast > 10)
                        {
                            angleChangeDetected = false;
                            LoadPolygoneInPorccessToMain(true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Commits the open strip as a new polygon when it has more than one point, then resets the
        /// strip. ForOverFlow keeps the last pair and the current position as the start of a new
        /// strip, which needs at least one pair in processPoints; otherwise the strip is emptied
        /// and the next position only becomes the reference. Only IOException is caught here; other
        /// exceptions pass to the caller.
        /// </summary>
        public static void LoadPolygoneInPorccessToMain(bool ForOverFlow)
        {
            try
            {
                if (processPoints.Count > 1)
                {
                    // Bounds go into slot polygonCount before the count is raised, so they belong
                    // to the new polygon.
                    GeometryGua.GetFourPointBoundAndCenterFromArray(processPoints.ToArray(), out boundBottomLeft[polygonCount], out boundBottomRight[polygonCount], out boundTopRight[polygonCount], out boundTopLeft[polygonCount], out boundCenter[polygonCount]);
                    // The committed area takes the provisional total, segment in progress
                    // included.
                    Hectareas = HectareasUpdate;
                    for (int i = 0; i < processPoints.Count; i++)
                    {
                        pointsX[NumPointsShape] = processPoints[i].X;
                        pointsY[NumPointsShape] = processPoints[i].Y;
                        NumPointsShape++;
                    }
                    polygonPointCounts[polygonCount] = processPoints.Count;
                    // The next offset is the new total, keeping offsets[k+1] = offsets[k] +
                    // counts[k].
                    polygonOffsets[polygonCount + 1] = NumPointsShape;
                    polygonCount = polygonCount + 1;
                    // Same thresholds as in LoadListsFromFileV1; at 447 polygons the offsets entry
                    // for polygonCount + 1 still fits the 450 slots.
                    if (polygonCount >= 447) LimitCapacityReached = true;
                    if (NumPointsShape > 9856) LimitCapacityReached = true;
                }
                if (ForOverFlow)//mantiene el que esta abierto completo para overflow
                {
                    // isPolygonStarted false sends the next new position through the strip-start
                    // branch, which lays pairs from this position onward after the kept pair.
                    isPolygonStarted = false;
                    hasReferencePoint = true;
                    PointArray0Relatives = PointCurrentRelative;
                    PointArray1Relatives = PointCurrentRelative;
                    CPointF P1 = processPoints.ElementAt(processPoints.Count - 1);
                    CPointF P0 = processPoints.ElementAt(processPoints.Count - 2);
                    processPoints.Clear();
                    processPoints = new List<CPointF>();
                    processPoints.Add(P0);
                    processPoints.Add(P1);
                    trackPoints = new List<CPointF>();
                }
                else
                {
                    isPolygonStarted = false;
                    hasReferencePoint = false;

                    processPoints.Clear();
                    trackPoints.Clear();
                }
                // The active list is rebuilt so the new polygon, being the newest, is among those
                // drawn and tested.
                calcCoordenadasScreenPerTask();
                ProccessDiscrinate();
            }
            catch (System.IO.IOException ex)
            {
                ExceptionCounter++;
                ExceptionString = "SG_Machinev1/CloseLayerPolyline/Exception:" + ex.Message;
            }
        }
        public static void ConvertToBmp()
        {
            Image image = new Bitmap(200, 200);
            Graphics.FromImage(image).Dispose();
            image.Dispose();
        }
        /// <summary>
        /// Draws each active polygon from its slice of pointsX/pointsY with colorNoOverlap and the
        /// current transparency. Any exception while drawing marks the work as not open.
        /// </summary>
        private static void DibujarPoligonosOrtogonales()
        {
            try
            {
                int y3;
                int offset;
                List<CPointF> ACompl = new List<CPointF>();

                if (!toReferenceToGps) pointCurrent = PointCentralUtmShape;
                for (y3 = 0; y3 < activePolygonCount; y3++)
                {
                    ACompl.Clear();
                    offset = polygonOffsets[activePolygons[y3]];
                    int pointCount = polygonPointCounts[activePolygons[y3]];
                    for (int iz = 0; iz < pointCount; iz++)
                    {
                        ACompl.Add(new CPointF(pointsX[offset + iz], pointsY[offset + iz]));
                    }
                    OpenGl.DibujarPoligono(ACompl.ToArray(), colorNoOverlap, Alfa);
                }
            }
            catch
            {
                fileOpenOk = false;
            }
        }
        /// <summary>
        /// Draws the open strip once it holds at least two pairs.
        /// </summary>
        private static void DibujarPoligonosProcces()
        {
            if (!toReferenceToGps) pointCurrent = PointCentralUtmShape;

            if (processPoints.Count > 2)
            {
                OpenGl.DibujarPoligono(processPoints.ToArray(), colorPolygonInProcess, Alfa);
            }
        }
        public static bool CloseMap()
        {
            // The open strip is committed and the work saved with a freshly computed header. The
            // lists are cleared only when the save succeeded; otherwise false is returned.
            LoadPolygoneInPorccessToMain(false);
            if (!SaveListsToFileV1(true)) return false;
            ClearAllLists();
            // isMapping is set directly rather than through PlayMapeo, whose setter would run the
            // commit again.
            isMapping = false;
            fileOpenOk = false;
            return true;
        }
        //----------------- metodos de propiedades
        public static bool PlayMapeo
        {
            get { return isMapping; }
            set
            {
                // Turning mapping off commits the open strip and resets the reference, so the next
                // mapping starts a fresh strip; with an empty strip the commit adds nothing.
                isMapping = value;
                if (!isMapping)
                {
                    LoadPolygoneInPorccessToMain(false);
                }
            }
        }
        public static CPointF PointCurrentRelative
        {
            get { return pointCurrent; }
            // Every position enters here; it is processed only while mapping and otherwise just
            // stored.
            set
            {
                pointCurrent = value;
                if (isMapping)
                {
                    ValorancionDeArregloV1();
                }
            }
        }
        public static CPointD PointReference
        {
            get { return DatumReference; }
            set { DatumReference = value; }
        }
        public static bool IsFileOpenOk
        {
            get { return fileOpenOk; }
        }

        public static string PathWorks
        {
            get { return pathWorks; }
            set
            {
                // Creates the folder when missing and rebuilds pathFileLoaded with the current
                // fileName, which is still null before any work has been named.
                pathWorks = value;
                if (!Directory.Exists(pathWorks)) Directory.CreateDirectory(pathWorks);
                pathFileLoaded = pathWorks + "\\" + fileName;
            }
        }

        public static bool EnabledRefresh
        {
            get { return enabledRefresh; }
            set { enabledRefresh = value; }
        }

        public static bool EnabledPaintBack
        {
            get { return enabledPaintBack; }
            set { enabledPaintBack = value; }
        }

        public static string FileName
        {
            get { return fileName; }
        }

        public static float ZoomAllScreen
        {
            get { return zoomAllScreen; }
        }

        public static Size SizeImage
        {
            get { return sizeImage; }
            set
            {
                // The second machine position moves to the image centre: 200 by 200 gives
                // (100,100).
                sizeImage = value;
                PositionMachineOther = new Point( sizeImage.Width / 2, sizeImage.Height / 2);
            }
        }

        public static int DiscrPolygonActives
        {
            get { return activePolygonCount; }
        }

        public static int DiscrPolygonAll
        {
            get { return polygonCount; }
        }

        public static bool CreateMiniMapBmp(int Ancho, int ALto)
        {
            return true;
        }

        public static float FactorAjusteDiscriminacion
        {
            get { return factorAjusteDiscriminacion; }
            set
            {
                factorAjusteDiscriminacion = value;
                UpdateDiscriminate();
            }
        }

        public static int TypeOfZolapamiento
        {
            get { return typeOfOverlap; }
            set { typeOfOverlap = value; }
        }

        public static float Alfa
        {
            get { return alfa; }
            set { alfa = value; }
        }

        public static bool EnableAllScreen
        {
            get { return enableAllScreen; }
            set
            {
                enableAllScreen = value;
                allScreenDiscrimination = value;
            }
        }

        public static bool ToReferenceToGps
        {
            get { return toReferenceToGps; }
            set { toReferenceToGps = value; }
        }

        public static Point PositionMachine
        {
            get { return positionMachine; }
            set { positionMachine = value; }
        }

        public static Point PositionMachineOther
        {
            get { return positionMachineOther; }
            set { positionMachineOther = value; }
        }

        public static float FactorOverlap
        {
            get { return factorOverlap; }
            set
            {
                // Updates widthOverlap without rebuilding the active list, which follows at the
                // next UpdateDiscriminate or commit.
                factorOverlap = value;
                widthOverlap = widthWork * factorOverlap;
            }
        }

        public static float WidthWork
        {
            get { return widthWork; }
            set
            {
                // Recomputes widthOverlap and the active list; pairs already laid keep the width
                // they were laid with.
                widthWork = value;
                widthOverlap = widthWork * factorOverlap;
                UpdateDiscriminate();
            }
        }

        public static Color ColorFondo
        {
            get { return colorFondo; }
            set { colorFondo = value; }
        }

        public static Color ColorNoOverlap
        {
            get { return colorNoOverlap; }
            set { colorNoOverlap = value; }
        }

        public static Color ColorPolygonInProcess
        {
            get { return colorPolygonInProcess; }
            set
            {
                // A new brush is made each time the colour is set.
                colorPolygonInProcess = value;
                brushPolygonInProcess = new SolidBrush(colorPolygonInProcess);
            }
        }

        public static float ZoomGeneral
        {
            get { return zoomGeneral; }
            set
            {
                zoomGeneral = value;
                UpdateDiscriminate();
            }
        }

        public static bool View3D
        {
            get { return view3D; }
            set { view3D = value; }
        }
        public static int SoftTurnCount
        {
            set { softTurnCount = value; }
        }
        public static float SoftTurnFactor
        {
            set { softTurnFactor = widthWork * value; }
        }

        /// <summary>
        /// True when the point lies strictly inside the box of any of the 450 slots, in use or not;
        /// cleared slots have zero boxes, which strict comparisons cannot match.
        /// </summary>
        private static bool IsPointInAnyBounds(CPointF PCurrent)
        {
            for (int i = 0; i < boundBottomLeft.Length; i++)
            {
                if (PCurrent.X > boundBottomLeft[i].X && PCurrent.X < boundTopRight[i].X && PCurrent.Y > boundBottomLeft[i].Y && PCurrent.Y < boundTopRight[i].Y)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tests only active polygons, first their box and then the point-in-polygon test on their
        /// points in stored left/right order.
        /// </summary>
        private static bool IsPointInActivePolygon(CPointF PCurrent)
        {
            int h, InActives, Yx;
            List<CPointF> Par = new List<CPointF>();

            for (InActives = 0; InActives < activePolygonCount; InActives++)
            {
                // Here h is the offset of the polygon's first point. The bounds arrays are kept per
                // polygon, so they take the polygon's index.
                h = polygonOffsets[activePolygons[InActives]];
                int hc = polygonPointCounts[activePolygons[InActives]];
                int hp = activePolygons[InActives];
                if (PCurrent.X > boundBottomLeft[hp].X && PCurrent.X < boundTopRight[hp].X && PCurrent.Y > boundBottomLeft[hp].Y && PCurrent.Y < boundTopRight[hp].Y)
                {
                    Par.Clear();
                    for (Yx = 0; Yx < hc; Yx++)
                    {
                        Par.Add(new CPointF(pointsX[h + Yx], pointsY[h + Yx]));
                    }
                    if (GeometryGua.IsPointInPolygonV1(PCurrent, Par.ToArray()))
                        return true;
                }
            }
            return false;
        }

        private static bool[] GetSectionsActiveArray()
        {
            return SectionsActive;
        }

        private static void SetSectionsActiveArray(bool[] value)
        {
            SectionsActive = value;
        }

        /// <summary>
        /// True when the point lies in an active committed polygon or in the open strip. Pairs are
        /// stored left, right, left, right, so each outline is rebuilt as a ring: right points from
        /// first to last, then left points from last to first. Points L0 R0 L1 R1 L2 R2 give R0 R1
        /// R2 L2 L1 L0. The ring assumes an even point count, as commits give.
        /// </summary>
        private static bool IsPointInWorkedArea(CPointF PCurrent)
        {
            List<CPointF> PixSInternPar;
            int InActives;
            List<CPointF> Par = new List<CPointF>();
            PixSInternPar = new List<CPointF>();
            int h, hc;
            for (int InsIntrn = 0; InsIntrn < activePolygonCount; InsIntrn++)
            {
                h = activePolygons[InsIntrn];
                int h2 = polygonOffsets[h];
                int hco = polygonPointCounts[h];
                // This box test includes the edges, unlike the strict tests in
                // IsPointInActivePolygon.
                if (PCurrent.X < boundBottomLeft[h].X || PCurrent.X > boundTopRight[h].X || PCurrent.Y < boundBottomLeft[h].Y || PCurrent.Y > boundTopRight[h].Y)
                    continue;
                Par.Clear();
                PixSInternPar.Clear();
                for (InActives = 0; InActives < hco; InActives += 2)
                {
                    Par.Add(new CPointF(pointsX[h2 + hco - 2 - InActives], pointsY[h2 + hco - 2 - InActives]));
                    PixSInternPar.Add(new CPointF(pointsX[h2 + InActives + 1], pointsY[h2 + InActives + 1]));
                }
                PixSInternPar.AddRange(Par);
                if (GeometryGua.IsPointInPolygonV1(PCurrent, PixSInternPar.ToArray()))
                    return true;
            }
            // The open strip is tested once it has more than eight points. Its newest pair is left
            // out of the ring: with 10 points, limit is 8 and the ring is R0 R1 R2 R3 L3 L2 L1 L0,
            // indices 1, 3, 5, 7, 6, 4, 2, 0.
            if (processPoints.Count > 8)
            {
                Par.Clear();
                PixSInternPar.Clear();
                int limit = processPoints.Count - 2;
                for (hc = 0; hc < limit; hc += 2)
                {
                    Par.Add(processPoints[limit - 2 - hc]);
                    PixSInternPar.Add(processPoints[hc + 1]);
                }

                PixSInternPar.AddRange(Par);
                if (GeometryGua.IsPointInPolygonV1(PCurrent, PixSInternPar.ToArray()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the section edge distances and probe offsets from Count section lengths, taking
        /// indices below half for the left side and from half up for the right. Even example:
        /// {2,3,3,2} gives half 2; the left side is {3,5} from sections 1 then 0, the right side
        /// {3,5} from sections 2 then 3, and at 70 % the left probe offsets are {2.1,1.4}. A length
        /// array shorter than Count throws, which the catch reports in a message box.
        /// </summary>
        public static void SectionsUpdateArrays(int Count, float[] SectionsLength)
        {
            try
            {
                sectionsCount = Count;
                // Sections are split into a left half and a right half around the machine centre.
                // With an odd count, the middle section (index half) is split in half between the
                // two sides.
                int half = Count / 2;
                // SectionsActive is created afresh here; GetSectionsActiveV0 writes into it and
                // hands it out.
                SetSectionsActiveArray(new bool[Count]);
                sectionsEven = false;
                if ((Count % 2) == 0)
                {
                    sectionsEven = true;
                }

                if (sectionsEven)
                {
                    OutSectionLeft = new float[half];
                    OutSectionrigth = new float[half];
                    PaintSectionLeft = new CPointF[half + 1, 3];
                    PaintSectionRigth = new CPointF[half + 1, 3];
                    InactSectionL1 = new bool[half + 1, 3];
                    InactSectionR2 = new bool[half + 1, 3];
                    PaintOutSectionLeft = new float[half];
                    PaintOutSectionRigth = new float[half];
                    float sumaL = 0, sumaR = 0;
                    for (int i = 0; i < half; i++)
                    {
                        sumaL = sumaL + SectionsLength[half - 1 - i];
                        OutSectionLeft[i] = sumaL;
                        PaintOutSectionLeft[i] = SectionsLength[half - 1 - i] * SectionsOverPorcent / 100;
                        sumaR = sumaR + SectionsLength[half + i];
                        OutSectionrigth[i] = sumaR;
                        PaintOutSectionRigth[i] = SectionsLength[half + i] * SectionsOverPorcent / 100;
                    }
                }
                else
                {
                    OutSectionLeft = new float[half + 1];
                    OutSectionrigth = new float[half + 1];
                    PaintSectionLeft = new CPointF[half + 1, 3];
                    PaintSectionRigth = new CPointF[half + 1, 3];
                    InactSectionL1 = new bool[half + 1, 3];
                    InactSectionR2 = new bool[half + 1, 3];
                    PaintOutSectionLeft = new float[half + 1];
                    PaintOutSectionRigth = new float[half + 1];

                    // Odd example: lengths {2,3,2} give half = 1. The left side is {1.5, 3.5} and
                    // the right side is {1.5, 3.5}, because the middle section contributes 3/2 to
                    // each side.
                    OutSectionLeft[0] = SectionsLength[half] / 2;
                    OutSectionrigth[0] = SectionsLength[half] / 2;
                    PaintOutSectionLeft[0] = SectionsLength[half] * SectionsOverPorcent / 100;
                    PaintOutSectionRigth[0] = SectionsLength[half] * SectionsOverPorcent / 100;
                    float sumaL = OutSectionLeft[0], sumaR = OutSectionrigth[0];
                    for (int i = 1; i < half + 1; i++)
                    {
                        sumaL = sumaL + SectionsLength[half - i];
                        OutSectionLeft[i] = sumaL;
                        PaintOutSectionLeft[i] = SectionsLength[half - i] * SectionsOverPorcent / 100;
                        sumaR = sumaR + SectionsLength[half + i];
                        OutSectionrigth[i] = sumaR;
                        PaintOutSectionRigth[i] = SectionsLength[half + i] * SectionsOverPorcent / 100;
                    }
                }

            }
            catch
            {
                MessageBox.Show("Revisa llenado de arreglo.", "Error");
            }

        }
        private static void BufferInternalOutSec(CPointF PCurrent, float angleRad)
        {
            // For every side there is one boundary more than there are sections, so SecCount =
            // sectionsCount/2+1 probe rows. The Paint and Inact arrays are sized half+1 to match.
            int SecCount = sectionsCount / 2 + 1;
            // Even count: row 0 sits at the centre with one probe out into the first section on
            // each side; row i sits on the outer edge of section i-1, with a probe back into it
            // and one out into section i, except the outermost row, which has only the inward
            // probe. Left rows lie towards heading − 90°, right rows towards heading + 90°. With
            // left edges {3,5} and offsets {2.1,1.4}, row 1 is at 3 with probes at 0.9 and 4.4,
            // and row 2 at 5 with a probe at 3.6.
            if (sectionsEven)
            {
                for (int i = 0; i < SecCount; i++)
                {
                    if (i == 0)
                    {
                        PaintSectionLeft[0, 1] = PCurrent;
                        PaintSectionLeft[0, 0] = (GeometryGua.GetNewPointOrgRadLong(PCurrent, angleRad - (float)(Math.PI / 2), PaintOutSectionLeft[i]));
                        PaintSectionRigth[0, 1] = PCurrent;
                        PaintSectionRigth[0, 2] = (GeometryGua.GetNewPointOrgRadLong(PCurrent, angleRad + (float)(Math.PI / 2), PaintOutSectionRigth[i]));
                    }
                    else
                    {
                        PaintSectionLeft[i, 1] = (GeometryGua.GetNewPointOrgRadLong(PCurrent, angleRad - (float)(Math.PI / 2), OutSectionLeft[i - 1]));
                        PaintSectionRigth[i, 1] = (GeometryGua.GetNewPointOrgRadLong(PCurrent, angleRad + (float)(Math.PI / 2), OutSectionrigth[i - 1]));
                        if (i < SecCount - 1)
                        {
                            
                            PaintSectionLeft[i, 2] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionLeft[i, 1], angleRad + (float)(Math.PI / 2), PaintOutSectionLeft[i- 1]));
                            PaintSectionLeft[i, 0] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionLeft[i, 1], angleRad - (float)(Math.PI / 2), PaintOutSectionLeft[i]));
                            PaintSectionRigth[i, 0] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionRigth[i, 1], angleRad - (float)(Math.PI / 2), PaintOutSectionRigth[i- 1]));
                            PaintSectionRigth[i, 2] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionRigth[i, 1], angleRad + (float)(Math.PI / 2), PaintOutSectionRigth[i]));
                        }
                        else
                        {
                            
                            PaintSectionLeft[i, 2] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionLeft[i, 1], angleRad + (float)(Math.PI / 2), PaintOutSectionLeft[i- 1]));
                            PaintSectionRigth[i, 0] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionRigth[i, 1], angleRad - (float)(Math.PI / 2), PaintOutSectionRigth[i- 1]));
                        }
                    }
                }
            }
            else
            {

                // Odd count: row i sits at OutSectionLeft[i], the first at half the middle
                // section, with a probe inward by that row's offset and one outward by the next
                // row's. With {2,3,2} at 70 %, row 0 is at 1.5 with probes at -0.6, across the
                // centre, and 2.9; row 1 is at 3.5 with a probe at 2.1.
                for (int i = 0; i < SecCount; i++)
                {
                    PaintSectionLeft[i, 1] = (GeometryGua.GetNewPointOrgRadLong(PCurrent, angleRad - (float)(Math.PI / 2), OutSectionLeft[i]));
                    PaintSectionRigth[i, 1] = (GeometryGua.GetNewPointOrgRadLong(PCurrent, angleRad + (float)(Math.PI / 2), OutSectionrigth[i]));
                    if (i < SecCount - 1)
                    {
                        PaintSectionLeft[i, 2] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionLeft[i, 1], angleRad + (float)(Math.PI / 2), PaintOutSectionLeft[i]));
                        PaintSectionLeft[i, 0] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionLeft[i, 1], angleRad - (float)(Math.PI / 2), PaintOutSectionLeft[i + 1]));
                        PaintSectionRigth[i, 0] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionRigth[i, 1], angleRad - (float)(Math.PI / 2), PaintOutSectionRigth[i]));
                        PaintSectionRigth[i, 2] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionRigth[i, 1], angleRad + (float)(Math.PI / 2), PaintOutSectionRigth[i + 1]));
                    }
                    else
                    {
                        PaintSectionLeft[i, 2] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionLeft[i, 1], angleRad + (float)(Math.PI / 2), PaintOutSectionLeft[i]));
                        PaintSectionRigth[i, 0] = (GeometryGua.GetNewPointOrgRadLong(PaintSectionRigth[i, 1], angleRad - (float)(Math.PI / 2), PaintOutSectionRigth[i]));
                    }

                }

            }

        }
        /// <summary>
        /// Tests with IsPointInWorkedArea exactly the probes BufferInternalOutSec placed, storing
        /// true for each that lies in worked area; probes a row does not have keep their earlier
        /// values.
        /// </summary>
        private static void calcActiveSectionOut()
        {
            int SecCount = sectionsCount / 2 + 1;

            if (sectionsEven)
            {
                for (int i = 0; i < SecCount; i++)
                {
                    InactSectionL1[i, 1] = false;
                    if (IsPointInWorkedArea(PaintSectionLeft[i, 1]))
                    {
                        InactSectionL1[i, 1] = true;
                    }
                    if (i == 0)
                    {
                        InactSectionL1[i, 0] = false;
                        if (IsPointInWorkedArea(PaintSectionLeft[i, 0]))
                        {
                            InactSectionL1[i, 0] = true;
                        }
                    }
                    else if (i < SecCount - 1)
                    {
                        InactSectionL1[i, 0] = false;
                        if (IsPointInWorkedArea(PaintSectionLeft[i, 0]))
                        {
                            InactSectionL1[i, 0] = true;
                        }
                        InactSectionL1[i, 2] = false;
                        if (IsPointInWorkedArea(PaintSectionLeft[i, 2]))
                        {
                            InactSectionL1[i, 2] = true;
                        }

                    }
                    else
                    {
                        InactSectionL1[i, 2] = false;
                        if (IsPointInWorkedArea(PaintSectionLeft[i, 2]))
                        {
                            InactSectionL1[i, 2] = true;
                        }
                    }
                }
                //nueva serie de poligonos derecha
                for (int i = 0; i < SecCount; i++)
                {
                    InactSectionR2[i, 1] = false;
                    if (IsPointInWorkedArea(PaintSectionRigth[i, 1]))
                    {
                        InactSectionR2[i, 1] = true;
                    }
                    if (i == 0)
                    {
                        InactSectionR2[i, 2] = false;
                        if (IsPointInWorkedArea(PaintSectionRigth[i, 2]))
                        {
                            InactSectionR2[i, 2] = true;
                        }
                    }
                    else if (i < SecCount - 1)
                    {
                        InactSectionR2[i, 0] = false;
                        if (IsPointInWorkedArea(PaintSectionRigth[i, 0]))
                        {
                            InactSectionR2[i, 0] = true;
                        }
                        InactSectionR2[i, 2] = false;
                        if (IsPointInWorkedArea(PaintSectionRigth[i, 2]))
                        {
                            InactSectionR2[i, 2] = true;
                        }

                    }
                    else
                    {

                        InactSectionR2[i, 0] = false;
                        if (IsPointInWorkedArea(PaintSectionRigth[i, 0]))
                        {
                            InactSectionR2[i, 0] = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < SecCount; i++)
                {
                    InactSectionL1[i, 1] = false;
                    if (IsPointInWorkedArea(PaintSectionLeft[i, 1]))
                    {
                        InactSectionL1[i, 1] = true;
                    }
                    if (i < SecCount - 1)
                    {

                        InactSectionL1[i, 2] = false;
                        if (IsPointInWorkedArea(PaintSectionLeft[i, 2]))
                        {
                            InactSectionL1[i, 2] = true;
                        }
                        InactSectionL1[i, 0] = false;
                        if (IsPointInWorkedArea(PaintSectionLeft[i, 0]))
                        {
                            InactSectionL1[i, 0] = true;
                        }

                    }
                    else
                    {
                        InactSectionL1[i, 2] = false;
                        if (IsPointInWorkedArea(PaintSectionLeft[i, 2]))
                        {
                            InactSectionL1[i, 2] = true;
                        }
                    }

                }
                //nueva serie de poligonos derecha
                for (int i = 0; i < SecCount; i++)
                {
                    InactSectionR2[i, 1] = false;
                    if (IsPointInWorkedArea(PaintSectionRigth[i, 1]))
                    {
                        InactSectionR2[i, 1] = true;
                    }
                    if (i < SecCount - 1)
                    {
                        InactSectionR2[i, 0] = false;
                        if (IsPointInWorkedArea(PaintSectionRigth[i, 0]))
                        {
                            InactSectionR2[i, 0] = true;
                        }
                        InactSectionR2[i, 2] = false;
                        if (IsPointInWorkedArea(PaintSectionRigth[i, 2]))
                        {
                            InactSectionR2[i, 2] = true;
                        }

                    }
                    else
                    {
                        InactSectionR2[i, 0] = false;
                        if (IsPointInWorkedArea(PaintSectionRigth[i, 0]))
                        {
                            InactSectionR2[i, 0] = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A section is switched off when, on either of its edges, both the edge point and the
        /// probe inside the section lie in worked area. Even count: left section lx-1-i uses row
        /// i's outward probe and row i+1's inward probe, and right sections mirror this from the
        /// centre out. Odd count: the middle section uses row 0 of both sides, each outer one its
        /// own row's inward probe and the previous row's outward probe. The returned array is
        /// SectionsActive itself, so the next call changes what earlier callers hold.
        /// </summary>
        public static bool[] GetSectionsActiveV0()
        {
            if (sectionsEven)
            {
                int lx = sectionsCount / 2;
                for (int i = 0; i < lx; i++)
                {
                    if ((InactSectionL1[i, 1] && InactSectionL1[i, 0]) || (InactSectionL1[i + 1, 1] && InactSectionL1[i + 1, 2]))
                    {
                        GetSectionsActiveArray()[lx - 1 - i] = false;
                    }
                    else
                    {
                        GetSectionsActiveArray()[lx - 1 - i] = true;
                    }
                }
                for (int i = 0; i < lx; i++)
                {
                    if ((InactSectionR2[i, 1] && InactSectionR2[i, 2]) || (InactSectionR2[i + 1, 1] && InactSectionR2[i + 1, 0]))
                    {
                        GetSectionsActiveArray()[lx + i] = false;
                    }
                    else
                    {
                        GetSectionsActiveArray()[lx + i] = true;
                    }
                }
            }
            else
            {
                int lx = sectionsCount / 2 + 1;
                for (int i = 0; i < lx; i++)
                {
                    if (i == 0)
                    {
                        if ((InactSectionL1[0, 1] && InactSectionL1[0, 2]) || (InactSectionR2[0, 1] && InactSectionR2[0, 0]))
                        {
                            GetSectionsActiveArray()[lx - 1] = false;
                        }
                        else
                        {
                            GetSectionsActiveArray()[lx - 1] = true;
                        }
                    }
                    else
                    {
                        if ((InactSectionL1[i, 1] && InactSectionL1[i, 2]) ||  (InactSectionL1[i-1, 1] && InactSectionL1[i-1, 0]))
                        {
                            GetSectionsActiveArray()[lx - 1 - i] = false;
                        }
                        else
                        {
                            GetSectionsActiveArray()[lx - 1 - i] = true;
                        }
                        if ((InactSectionR2[i, 1] && InactSectionR2[i, 0]) ||  (InactSectionR2[i - 1, 1] && InactSectionR2[i - 1, 2]))
                        {
                            GetSectionsActiveArray()[lx - 1 + i] = false;
                        }
                        else
                        {
                            GetSectionsActiveArray()[lx - 1 + i] = true;
                        }
                    }
                }
            }

            return GetSectionsActiveArray();
        }
    }
}
