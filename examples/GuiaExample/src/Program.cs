using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using _AreaPerimetral;
using CSelectItem;
using _Curvas;
using _InfoExtraShp;
using _MachinesFP;
using _Malla;
using _MapJob;
using _OpenGL;
using _PanelCorteVirtual;
using TypesPoint;
using G = Gps.Gps;

namespace GuiaExample
{
    /// <summary>
    /// The guidance program's part for the libraries, on one form: a made-up run of three passes
    /// (10 m wide, two 5 m sections) is fed position by position to MapJob, CurvaClass and
    /// HectareasPerimetrales, with a VTG sentence to Gps for speed and heading, and drawn with
    /// OpenGl. At the end the job's files and totals are saved and the job picker opens.
    /// </summary>
    public class Guia : Form
    {
        const float Ancho = 10, Altura = 150;
        readonly string works = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Works");
        readonly string lote = "Lote" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
        readonly DateTime inicio = DateTime.Now;
        readonly List<CPointF> ruta = new List<CPointF>();
        readonly List<bool> trabajando = new List<bool>();
        readonly HectareasPerimetrales area = new HectareasPerimetrales();
        readonly PanelCorteVirtual panel = new PanelCorteVirtual();
        readonly Label info = new Label();
        readonly Timer timer = new Timer();
        int paso;
        float rumbo, speedMaxima;

        public Guia()
        {
            Text = "GuiaExample " + lote;
            ClientSize = new Size(800, 480);
            area.Location = new Point(625, 75);
            area.AnchoLabor = Ancho;
            area.HectareasY = 95;
            area.DistanciaY = 120;
            info.SetBounds(0, 300, 800, 143);
            info.Font = new Font("Arial", 16, FontStyle.Bold);
            panel.Location = new Point(0, 443);
            panel.SectionCount = 2;
            Controls.AddRange(new Control[] { area, info, panel });

            // Three passes along Y joined by two turns, positions every 2 m; the third pass
            // overlaps the second by 4 m, so its left section finds the ground worked.
            Recta(0, 0, 100); Vuelta(5, 100, 5, 1);
            Recta(10, 100, 0); Vuelta(13, 0, 3, -1);
            Recta(16, 0, 100);

            G.SpeedAverageCount = 1;
            G.GradesAverageCount = 1;
            MapJob.PathWorks = works;
            MapJob.CreateNewWork(lote, new CPointD(500000, 4000000));
            MapJob.WidthWork = Ancho;
            MapJob.SectionsUpdateArrays(2, new float[] { Ancho / 2, Ancho / 2 });
            MapJob.ToReferenceToGps = true;
            // The settings' first values (BackInfo), as the host hands them on.
            MapJob.DesDistanceRectToPoint = 0.7f;
            MapJob.DistanceMinimumTwoPoint = 1.6f;
            MapJob.DistanceMaximumTwoPoint = 20;
            CurvaClass.PathWorks = works;
            CurvaClass.CreateNewWork(lote);
            CurvaClass.AnchoLabor = Ancho;
            CurvaClass.GuieLineColor = Color.Yellow;
            CurvaClass.GuieParallelColor = Color.White;
            CurvaClass.GuieLineAnchoLine = 1;
            CurvaClass.GuieParallelAnchoLine = 1;
            MachineFP.AnchoLabor = Ancho;
            Malla.SizeSquare = 10;
            Malla.SizeMalla = 200;

            timer.Interval = 100;
            timer.Tick += delegate { Avanzar(); };
        }

        void Recta(float x, float y0, float y1)
        {
            for (int i = 0; i <= 50; i++) { ruta.Add(new CPointF(x, y0 + (y1 - y0) * i / 50)); trabajando.Add(true); }
        }

        void Vuelta(float cx, float cy, float r, int lado)
        {
            for (int i = 1; i < 8; i++)
            {
                double a = Math.PI * i / 8;
                ruta.Add(new CPointF((float)(cx - r * Math.Cos(a)), (float)(cy + lado * r * Math.Sin(a))));
                trabajando.Add(false);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            OpenGl.OpenGlAux(this, MapJob.ColorFondo);
            OpenGl.EstablecerTamañoPantalla(0, 180, 600, 300);
            timer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Stop();
            OpenGl.Terminate();
            base.OnFormClosed(e);
        }

        /// <summary>One position: what the host does on each fix.</summary>
        void Avanzar()
        {
            CPointF p = ruta[paso];
            CPointF q = ruta[paso == ruta.Count - 1 ? paso : paso + 1], o = ruta[paso == 0 ? 0 : paso - 1];
            double r = Math.Atan2(q.X - o.X, q.Y - o.Y) * 180 / Math.PI;
            G.ProcessMsnVTG(string.Format(CultureInfo.InvariantCulture, "$GPVTG,{0:000.0},T,,M,{1:000.0},N,{2:000.0},K",
                (r + 360) % 360, 10 / 1.852, 10.0));
            rumbo = (float)G.Grados;
            speedMaxima = Math.Max(speedMaxima, G.Speed);

            if (MapJob.PlayMapeo != trabajando[paso]) MapJob.PlayMapeo = trabajando[paso];
            MapJob.PointCurrentRelative = p;
            if (paso == 0) CurvaClass.ProcessTypePoint(p, TypePointCuves.LineBegin, TypeReferToGenerateCurve.Center);
            CurvaClass.PointCurrentRelative = p;
            if (paso == 50) CurvaClass.ProcessTypePoint(p, TypePointCuves.LineEnd, TypeReferToGenerateCurve.Center);
            CurvaClass.CheckChangeSegemntAndThreeParallel();
            area.UpdateInfo(p, rumbo);
            panel.UpdateSections(MapJob.GetSectionsActiveV0());
            Malla.CheckPoint(p, paso == 0);
            Dibujar(p);
            info.Text = string.Format("{0:F2} ha   {1:F1} km/h   {2:F0}°   {3}",
                MapJob.HectareasUpdate, G.Speed, rumbo, CurvaClass.ParallelGuieAbsolute);

            if (++paso < ruta.Count) return;
            timer.Stop();
            MapJob.PlayMapeo = false;
            MapJob.SaveListsToFileV1(true);
            InfoExtra extra = new InfoExtra(works);
            extra.Lote.Hectareas = MapJob.Hectareas;
            extra.Lote.Tiempo = (DateTime.Now - inicio).TotalHours;
            extra.Lote.SpeedMaxima = speedMaxima;
            extra.SaveLote(lote);

            // The job picker on the works folder, listing the jobs by their totals file (it lists
            // only all-lower or all-upper extensions; its list icon is a blank placeholder). It draws
            // with OpenGl on its own form; ending the display drops both surfaces, so this form can
            // take a new one (EGL allows one per window) and draw again with the picker's settings.
            SelectItemFP picker = new SelectItemFP(works, ".lote", new Bitmap(32, 32), false);
            picker.ShowDialog();
            info.Text += "\n" + picker.ResuKeyGestionMap + " " + picker.ItemSelected;
            picker.Dispose();
            Application.DoEvents();
            OpenGl.Terminate();
            OpenGl.OpenGlAux(this, MapJob.ColorFondo);
            OpenGl.EstablecerTamañoPantalla(0, 180, 600, 300);
            Dibujar(p);
        }

        /// <summary>The view follows the machine, heading up.</summary>
        void Dibujar(CPointF p)
        {
            OpenGl.MoveCamara(p.X, p.Y, Altura, rumbo);
            OpenGl.OpenModelView();
            Malla.Draw();
            MapJob.DrawAllPolygones(rumbo);
            CurvaClass.DrawThreeParalell();
            CurvaClass.DrawGuieLine();
            CurvaClass.DrawCurveInProcess();
            MachineFP.DrawMachine(p.X, p.Y, rumbo);
            OpenGl.CloseModelView();
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new Guia());
        }
    }
}
