/*
 * A WinForms control that records a travelled path of relative points, measures its length and an
 * area in hectares, and draws it in a moving-map view. UpdateInfo is the entry point: it sets the
 * heading and the current point, and setting the point runs CheckDistance, which appends or
 * replaces vertices in LstPuntos. Distance and area are then recomputed from that list, and
 * UpdateDraw repaints the off-screen bitmap bmp1 through gr2 before calling Invalidate. OnPaint
 * only copies bmp1 to the screen, Resize rebuilds bmp1 and gr2, and a mouse press moves the marker
 * that the current point is drawn at.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Cryptography;



namespace _AreaPerimetral
{
    public class HectareasPerimetrales : UserControl
    {
        #region Variables
        public TypesPoint.CPointD PointRef = new TypesPoint.CPointD(0, 0);
        /// <summary>
        /// Full working width; CalcularAreaHas adds half of it times the path length to the polygon
        /// area, as a strip along the path.
        /// </summary>
        public double AnchoLabor = 20.5;
        /// <summary>
        /// Threshold for IsOffLine: a new point is kept as a separate vertex only when it lies more
        /// than this far from the line through the last two committed vertices.
        /// </summary>
        public double DesDistanceRectToPoint = 1.5;//en metros
        public int CountPointMax = 300;
        public double SpeedUmbral = 1.5;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Committed path vertices in relative coordinates, shared by CheckDistance, the distance
        /// and area sums, and PaintPoligonos.
        /// </summary>
        private List<TypesPoint.CPointF> LstPuntos = new List<TypesPoint.CPointF>();
        private System.Drawing.Pen MyPen;
        private double ZoomGd = 1;
        private double GradesGd;
        private TypesPoint.CPointF ppfCurrent;
        private bool PrimerPLinea = false;
        /// <summary>
        /// PrimerPuntoAdded becomes true once the anchor and the first distinct point are both
        /// stored.
        /// </summary>
        private bool PrimerPuntoAdded = false;
        /// <summary>
        /// PrimerPuntoInicio becomes true after the very first point, which is only remembered as
        /// the anchor and not listed.
        /// </summary>
        private bool PrimerPuntoInicio = false;
        /// <summary>
        /// ppfLastAdded is the last committed vertex and ppfPuntoAnterior the one before; together
        /// they define the line IsOffLine tests against.
        /// </summary>
        private TypesPoint.CPointF ppfLastAdded;
        private TypesPoint.CPointF ppfPuntoAnterior;
        /// <summary>
        /// Triangle offsets for the machine marker; PuntosT holds them shifted by PositionMachine
        /// and is recomputed in the constructor and on mouse down.
        /// </summary>
        private System.Drawing.Point[] Puntos = new System.Drawing.Point[]{
            new System.Drawing.Point(-10, 0),
            new System.Drawing.Point(0, -6),
            new System.Drawing.Point(10, 0)
        };
        private System.Drawing.Point[] PuntosT = new System.Drawing.Point[3];
        /// <summary>
        /// All drawing goes to gr2, which is bound to bmp1; the two are always created and disposed
        /// as a pair.
        /// </summary>
        private Graphics gr2;
        private SolidBrush SolidBrushOn = new SolidBrush(System.Drawing.Color.Blue);
        private Color colorLine = System.Drawing.Color.FromArgb(0x77, 0xE5, 0xB1);
        private double HectareasHas;
        /// <summary>
        /// Screen pixel position of the marker and the origin that PaintPoligonos places the
        /// current point at.
        /// </summary>
        private System.Drawing.Point Movement = new System.Drawing.Point();
        private CPositionTexts PositionTexts = new CPositionTexts();
        private Color mBackColor = System.Drawing.Color.White;
        private Bitmap bmp1;
        private SolidBrush BrushBackground;
        private double HectareasDouble;
        private int varHectareasY;
        private double DistanciaDouble;
        private int varDistanciaY;
        private System.Drawing.Font DatosFontReal = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
        private SolidBrush DatosBrush = new SolidBrush(System.Drawing.Color.White);
        private Color DatosColorLocal = System.Drawing.Color.White;
        private int PuntosYField;
        private int PuntosXA;
        private System.Drawing.Font PuntosFontReal = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
        private SolidBrush PuntosBrush = new SolidBrush(System.Drawing.Color.White);
        private Color PuntosColorLocal = System.Drawing.Color.White;
        #endregion

        #region Constructor

        public HectareasPerimetrales()
        {
            // InitializeComponent runs first so Width and Height hold the designer size before the
            // marker is centred and the buffer is sized.
            InitializeComponent();
            PositionMachine = new System.Drawing.Point(
                this.Width / 2,
                this.Height / 2);
            PuntosT[0].X = Puntos[0].X + PositionMachine.X;
            PuntosT[0].Y = Puntos[0].Y + PositionMachine.Y;
            PuntosT[1].X = Puntos[1].X + PositionMachine.X;
            PuntosT[1].Y = Puntos[1].Y + PositionMachine.Y;
            PuntosT[2].X = Puntos[2].X + PositionMachine.X;
            PuntosT[2].Y = Puntos[2].Y + PositionMachine.Y;
            bmp1 = new Bitmap(this.Width, this.Height);
            gr2 = Graphics.FromImage(bmp1);
            BrushBackground = new SolidBrush(BackColor);
            MyPen = new Pen(colorLine, 6);
            UpdatePositions();
            UpdateDraw();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// gr2 is disposed before bmp1 because it draws onto that bitmap.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                gr2.Dispose();
                bmp1.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MouseDown moves the marker and Resize rebuilds the back buffer, both through the
        /// handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HectareasPerimetrales));
            this.SuspendLayout();
            // 
            // HectareasPerimetrales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Name = "HectareasPerimetrales";
            resources.ApplyResources(this, "$this");
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PintarMovil_MouseClick);
            this.Resize += new System.EventHandler(this.ucPaint_Load);
            this.ResumeLayout(false);

        }

        #endregion

        #region Propiedades

        public Color ColorLine
        {
            get
            {
                return colorLine;
            }
            set
            {
                colorLine = value;
                // The existing pen is recoloured in place, so its width of 6 is kept.
                MyPen.Color = colorLine;
                UpdateDraw();
            }
        }

        /// <summary>
        /// Multiplied into the pixel conversion in PaintPoligonos; a value of 2 draws the path at
        /// twice the size.
        /// </summary>
        public double ZoomGeneral
        {
            get
            {
                return ZoomGd;
            }
            set
            {
                ZoomGd = value;
                UpdateDraw();
            }
        }

        /// <summary>
        /// Heading in degrees used by Rotate; the setter does not redraw, and UpdateInfo draws
        /// after setting it.
        /// </summary>
        public double Grades
        {
            get
            {
                return GradesGd;
            }
            set
            {
                GradesGd = value;
            }
        }

        /// <summary>
        /// The setter changes only Movement; PuntosT is not recomputed, so the drawn triangle
        /// follows only the constructor and mouse down.
        /// </summary>
        public System.Drawing.Point PositionMachine
        {
            get
            {
                return Movement;
            }
            set
            {
                Movement = value;
            }
        }

        /// <summary>
        /// Each assignment runs CheckDistance, so setting this property can add or replace a path
        /// vertex; a point equal to the last committed one changes nothing.
        /// </summary>
        public TypesPoint.CPointF PointCurrentRelative
        {
            get
            {
                return ppfCurrent;
            }
            set
            {
                ppfCurrent = value;
                CheckDistance();
            }
        }
        #endregion
        #region AddPoint
        public void ProcessPoint(TypesPoint.CPointD PointNew, double Velocidad)
        {
        }

        #endregion


        /// <summary>
        /// Sums the segment lengths of the open path, so fewer than two points gives 0. For (0,0),
        /// (3,4), (3,10) the sum is 5 + 6 = 11. Each += goes through the Distancia setter, which
        /// redraws.
        /// </summary>
        private void CalcularDistacia()
        {
            Distancia = 0;
            if (LstPuntos.Count > 1)
            {
                for (int i = 0; i < LstPuntos.Count - 1; i++)
                {
                    Distancia += Distance(LstPuntos[i], LstPuntos[i + 1]);
                }
            }
        }

        /// <summary>
        /// Shoelace formula over all vertices, with the modulo wrapping the last one back to the
        /// first to close the polygon. The absolute value makes the direction of travel irrelevant.
        /// For a 100 by 100 square, traced (0,0), (100,0), (100,100), (0,100) with Distancia 300
        /// and width 20.5: 10000 + 300 * 10.25 = 13075, which is 1.3075 after dividing by 10000.
        /// Fewer than three points gives 0.
        /// </summary>
        private void CalcularAreaHas()
        {
            Hectareas = 0;
            if (LstPuntos.Count > 2)
            {
                for (int i = 0; i < LstPuntos.Count; i++)
                {
                    int j = (i + 1) % LstPuntos.Count;
                    Hectareas += LstPuntos[i].X * LstPuntos[j].Y;
                    Hectareas -= LstPuntos[i].Y * LstPuntos[j].X;
                }
                Hectareas /= 2.0;
                Hectareas = Math.Abs(Hectareas);
                // Uses Distancia as it stands, so CalcularDistacia must run first.
                Hectareas += Distancia * (AnchoLabor / 2);
                //has
                Hectareas /= 10000;
            }
        }

        /// <summary>
        /// ppfLastAdded and ppfPuntoAnterior are not cleared, but the next point overwrites both
        /// because PrimerPuntoInicio is false again.
        /// </summary>
        public void Reset()
        {
            LstPuntos.Clear();
            PrimerPuntoInicio = false;
            PrimerPuntoAdded = false;
            PrimerPLinea = false;
            Distancia = 0;
            Hectareas = 0;
        }

        private bool IsDifferentPoint(TypesPoint.CPointF P0, TypesPoint.CPointF P1)
        {
            // Exact float comparison, so any nonzero difference counts as a new point.
            return (P1.X != P0.X || P1.Y != P0.Y);
        }

        private double Distance(TypesPoint.CPointF P0, TypesPoint.CPointF P1)
        {
            return Math.Sqrt((
                    Math.Pow((P1.Y - P0.Y), 2) +
                    Math.Pow((P1.X - P0.X), 2)
                ));
        }

        /// <summary>
        /// Perpendicular distance from P2 to the line through P0 and P1: the cross product divided
        /// by the length of P0P1. For P0 (0,0), P1 (10,0) and P2 (5,2): (10 * -2 - (-5) * 0) / 10 =
        /// -2, which has an absolute value of 2 &gt; 1.5, so the result is true.
        /// </summary>
        private bool IsOffLine(TypesPoint.CPointF P0, TypesPoint.CPointF P1, TypesPoint.CPointF P2)
        {
            double Valor = ((P1.X - P0.X) * (P0.Y - P2.Y) - (P0.X - P2.X) * (P1.Y - P0.Y)) / Math.Sqrt(Math.Pow((P1.X - P0.X), 2) + Math.Pow((P1.Y - P0.Y), 2));
            Valor = Math.Abs(Valor);
            if (Valor > this.DesDistanceRectToPoint)
                return true;
            else
                return false;
        }


        #region Variables

        /// <summary>
        /// Declared here, this property hides Control.BackColor, so assignments through this type
        /// set mBackColor, which UpdateDraw clears with. InitializeComponent's Gray goes through
        /// this setter.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return mBackColor;
            }
            set
            {
                mBackColor = value;
                BrushBackground = new SolidBrush(mBackColor);
                UpdateDraw();
            }
        }

        public double Hectareas
        {
            get
            {
                return HectareasDouble;
            }
            set
            {
                HectareasDouble = value;
                UpdatePositions();
                UpdateDraw();
            }
        }

        /// <summary>
        /// HectareasY and DistanciaY are the pixel tops of the two text lines, which UpdateDraw
        /// centres horizontally.
        /// </summary>
        public int HectareasY
        {
            get
            {
                return varHectareasY;
            }
            set
            {
                varHectareasY = value;
                UpdatePositions();
                UpdateDraw();
            }
        }

        public double Distancia
        {
            get
            {
                return DistanciaDouble;
            }
            set
            {
                DistanciaDouble = value;
                UpdatePositions();
                UpdateDraw();
            }
        }

        public int DistanciaY
        {
            get
            {
                return varDistanciaY;
            }
            set
            {
                varDistanciaY = value;
                UpdatePositions();
                UpdateDraw();
            }
        }

        public Font DatosFont
        {
            get
            {
                return DatosFontReal;
            }
            set
            {
                DatosFontReal = value;
                UpdatePositions();
                UpdateDraw();
            }
        }

        public Color DatosColor
        {
            get
            {
                return DatosColorLocal;
            }
            set
            {
                DatosColorLocal = value;
                // A new brush replaces the old one, and DrawString uses it on the next UpdateDraw.
                DatosBrush = new SolidBrush(DatosColorLocal);
                UpdateDraw();
            }
        }

        public int PuntosY
        {
            get
            {
                return PuntosYField;
            }
            set
            {
                PuntosYField = value;
                UpdatePositions();
                UpdateDraw();
            }
        }

        /// <summary>
        /// PuntosX and PuntosY are the top-left pixel of the point-count text.
        /// </summary>
        public int PuntosX
        {
            get
            {
                return PuntosXA;
            }
            set
            {
                PuntosXA = value;
                UpdatePositions();
                UpdateDraw();
            }
        }

        public Font PuntosFont
        {
            get
            {
                return PuntosFontReal;
            }
            set
            {
                PuntosFontReal = value;
                UpdatePositions();
                UpdateDraw();
            }
        }

        public Color PuntosColor
        {
            get
            {
                return PuntosColorLocal;
            }
            set
            {
                PuntosColorLocal = value;
                PuntosBrush = new SolidBrush(PuntosColorLocal);
                UpdateDraw();
            }
        }
        #endregion

        #region Delegados


        /// <summary>
        /// Runs on Resize so the back buffer always matches the control size. bmp1 and gr2 are
        /// replaced together, and the old ones released. A zero size keeps the old buffer.
        /// </summary>
        private void ucPaint_Load(object sender, EventArgs e)
        {
            if (this.Width == 0 || this.Height == 0)
                return;
            // The old pair is released before being replaced.
            if (bmp1 != null)
            {
                gr2.Dispose();
                bmp1.Dispose();
            }
            bmp1 = new Bitmap(this.Width, this.Height);
            gr2 = Graphics.FromImage(bmp1);
            UpdatePositions();
            UpdateDraw();
        }

        /// <summary>
        /// Left empty so WinForms does not fill the background first; the bitmap drawn in OnPaint
        /// supplies it.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Only copies the finished buffer; every rendering step happens in UpdateDraw.
            e.Graphics.DrawImage(bmp1, 0, 0);
            base.OnPaint(e);
        }

        #endregion

        private void UpdatePositions()
        {
        }
        /// <summary>
        /// Public entry for each new reading. It runs in this order: heading, current point (which
        /// may change LstPuntos), distance, area, redraw.
        /// </summary>
        public void UpdateInfo(TypesPoint.CPointF Point, double Grados)
        {
            this.Grades = Grados;
            this.PointCurrentRelative = Point;
            // Distance runs before area, so the strip term uses this update's Distancia.
            this.CalcularDistacia();
            this.CalcularAreaHas();
            this.UpdateDraw();
        }

        /// <summary>
        /// Maps each vertex to the screen. Subtracting the current point keeps the machine at the
        /// marker while the path moves around it. Y is flipped because screen Y grows downward. The
        /// result is scaled, rotated by the heading, and offset to Movement. For vertex (10,10),
        /// current point (0,0), zoom 1 and heading 0: (10,-10) becomes (2,-2) after truncation,
        /// which is then added to Movement.
        /// </summary>
        private void PaintPoligonos()
        {
            try
            {
                Point newPoint = new System.Drawing.Point(0, 0);
                Point Initial = new System.Drawing.Point(0, 0);
                List<System.Drawing.Point> LstPoints = new List<Point>();
                Initial = Movement;
                LstPoints.Clear();
                foreach (TypesPoint.CPointF PointF in LstPuntos)
                {
                    TypesPoint.CPointF CPointFNew = new TypesPoint.CPointF()
                    {
                        X = PointF.X - PointCurrentRelative.X,
                        Y = PointCurrentRelative.Y - PointF.Y
                    };
                    newPoint.X = (int)(CPointFNew.X * 0.259512f * ZoomGd);
                    newPoint.Y = (int)(CPointFNew.Y * 0.259512f * ZoomGd);
                    //Rotación
                    newPoint = Rotate(newPoint);
                    //Ajuste de puntos de pantalla
                    newPoint.X = newPoint.X + Initial.X;
                    newPoint.Y = newPoint.Y + Initial.Y;
                    LstPoints.Add(newPoint);
                }
                //pintar
                gr2.DrawLines(MyPen, LstPoints.ToArray());
            }
            catch
            {
            }
        }
        /// <summary>
        /// Redraws the whole buffer from scratch in layers: background, path, point count, marker,
        /// then the area and distance lines. An exception stops the remaining layers, and the catch
        /// swallows it.
        /// </summary>
        private void UpdateDraw()
        {
            try
            {
                gr2.Clear(mBackColor);
                PaintPoligonos();
                gr2.DrawString("Pts.: " + LstPuntos.Count.ToString(), PuntosFontReal, PuntosBrush, PuntosXA, PuntosYField);
                gr2.FillPolygon(SolidBrushOn, this.PuntosT);
                string Area = HectareasDouble.ToString("N2") + " Has";
                // Centres the text: with Width 300 and a measured width of 120, x = (300 - 120) /
                // 2 = 90.
                int AreaPosicionX = (Width - (int)gr2.MeasureString(Area, DatosFontReal).Width) / 2;
                gr2.DrawString(Area, DatosFontReal, DatosBrush, AreaPosicionX, varHectareasY);
                string Distance = DistanciaDouble.ToString("N2") + " mts";
                AreaPosicionX = (Width - (int)gr2.MeasureString(Distance, DatosFontReal).Width) / 2;
                gr2.DrawString(Distance, DatosFontReal, DatosBrush, AreaPosicionX, varDistanciaY);


                // Schedules OnPaint to copy the new buffer to the screen.
                Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when the point was taken as the anchor or appended. Replacing the last
        /// entry returns false.
        /// </summary>
        private bool CheckDistance()
        {
            bool addPunto = false;
            if (PrimerPuntoInicio == true)
            {//Agregar si lo requiere
                if (IsDifferentPoint(ppfLastAdded, ppfCurrent) == true)
                {//si hay distancia entre puntos

                    //Agregar si la unión de puntos crea un rectángulo
                    if (PrimerPuntoAdded == true)
                    {
                        // ppfPuntoAnterior and ppfLastAdded differ here, because ppfLastAdded only
                        // changes to a point that IsDifferentPoint found different.
                        if (IsOffLine(ppfPuntoAnterior, ppfLastAdded, ppfCurrent) == true)
                        {
                            addPunto = true;
                            LstPuntos.Add(ppfCurrent);
                            ppfPuntoAnterior = ppfLastAdded;
                            ppfLastAdded = ppfCurrent;
                        }
                        else
                        {//remplazar ultimos puntos
                            // Stretches the current straight run to the new point, while
                            // ppfLastAdded keeps the older committed vertex for the next line
                            // test.
                            LstPuntos[LstPuntos.Count - 1] = ppfCurrent;
                        }
                    }
                    else
                    {
                        PrimerPuntoAdded = true;
                        addPunto = true;
                        // The anchor is only listed now, together with the first distinct point,
                        // so the list never holds a lone vertex.
                        LstPuntos.Add(ppfLastAdded);
                        LstPuntos.Add(ppfCurrent);
                        ppfLastAdded = ppfCurrent;
                    }
                }
            }
            else
            {
                addPunto = true;
                ppfPuntoAnterior = ppfCurrent;
                ppfLastAdded = ppfCurrent;
                PrimerPuntoInicio = true;
            }
            return addPunto;
        }


        private System.Drawing.Point Rotate(System.Drawing.Point PointInitial)
        {
            // Rotation matrix with the angle in radians. At 90 degrees, (10,0) becomes (0,-10)
            // after int truncation drops the tiny cosine residue.
            double radianAngle = this.Grades * (Math.PI / 180.0);
            System.Drawing.Point PointFinal = new System.Drawing.Point()
            {
                X = (int)((PointInitial.X * Math.Cos(radianAngle)) + (PointInitial.Y * Math.Sin(radianAngle))),
                Y = (int)((-PointInitial.X * Math.Sin(radianAngle)) + (PointInitial.Y * Math.Cos(radianAngle)))
            };
            return PointFinal;
        }

        /// <summary>
        /// Moves the marker to the press position. Because PaintPoligonos offsets by Movement, the
        /// whole path shifts with it.
        /// </summary>
        private void PintarMovil_MouseClick(object sender, MouseEventArgs e)
        {
            Movement.X = e.Location.X;
            Movement.Y = e.Location.Y;
            PuntosT[0].X = Puntos[0].X + PositionMachine.X;
            PuntosT[0].Y = Puntos[0].Y + PositionMachine.Y;
            PuntosT[1].X = Puntos[1].X + PositionMachine.X;
            PuntosT[1].Y = Puntos[1].Y + PositionMachine.Y;
            PuntosT[2].X = Puntos[2].X + PositionMachine.X;
            PuntosT[2].Y = Puntos[2].Y + PositionMachine.Y;
            UpdateDraw();
        }

        public class CPositionTexts
        {

        }
    }
}
