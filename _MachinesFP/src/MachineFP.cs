using System.Drawing;
using _OpenGL;
using TypesPoint;
namespace _MachinesFP
{
    /// <summary>
    /// Top-down tractor-and-implement symbol. Shapes are defined in fixed template units and
    /// rescaled into drawable arrays whenever the working width or correction factor changes.
    /// </summary>
    public static class MachineFP
    {
        private static Point ah;
        private static float ai = 20f;
        private static float aj = 1f;
        private static Color ak = Color.Green;
        private static float al = 0.8f;
        private static Color am = Color.Navy;
        private static float an = 0.8f;
        private static Color ao = Color.White;
        /// <summary>
        /// 700 template units times 1.428 is about 1000. With this default, the implement bar spans
        /// roughly the working width itself.
        /// </summary>
        private static float ap = 1.428f;
        /// <summary>
        /// Template outlines are four corners each, except the three-point triangle. The Y axis
        /// points forward, and the implement bar sits at the rear near Y = 0.
        /// </summary>
        private static CPointF[] n = new CPointF[] {
            new CPointF((float)-70, (float)430),
            new CPointF((float)-70, (float)390),
            new CPointF((float)-50, (float)430),
            new CPointF((float)-50, (float)390)};
        private static CPointF[] o = new CPointF[] {
            new CPointF((float)70, (float)430),
            new CPointF((float)70, (float)390),
            new CPointF((float)50, (float)430),
            new CPointF((float)50, (float)390)};
        private static CPointF[] p = new CPointF[] {
            new CPointF((float)-40, (float)450),
            new CPointF((float)-40, (float)330),
            new CPointF((float)40, (float)450),
            new CPointF((float)40, (float)330)};
        private static CPointF[] q = new CPointF[] {
            new CPointF((float)-40, (float)320),
            new CPointF((float)-85, (float)300),
            new CPointF((float)40, (float)320),
            new CPointF((float)85, (float)300)};
        private static CPointF[] r = new CPointF[] {
            new CPointF((float)-85, (float)290),
            new CPointF((float)-85, (float)140),
            new CPointF((float)85, (float)290),
            new CPointF((float)85, (float)140)};
        private static CPointF[] s = new CPointF[] {
            new CPointF((float)-145, (float)265),
            new CPointF((float)-145, (float)165),
            new CPointF((float)-95, (float)265),
            new CPointF((float)-95, (float)165)};
        private static CPointF[] t = new CPointF[] {
            new CPointF((float)145, (float)265),
            new CPointF((float)145, (float)165),
            new CPointF((float)95, (float)265),
            new CPointF((float)95, (float)165)};
        private static CPointF[] u = new CPointF[] {
            new CPointF((float)0, (float)140),
            new CPointF((float)-115, (float)40),
            new CPointF((float)115, (float)40)};
        /// <summary>
        /// Implement bar template, 700 units wide. Its drawn width is the only part meant to track
        /// the working width.
        /// </summary>
        private static CPointF[] v = new CPointF[] {
            new CPointF((float)-350, (float)30),
            new CPointF((float)-350, (float)0),
            new CPointF((float)350, (float)30),
            new CPointF((float)350, (float)0)};
        /// <summary>
        /// Scaled copies of the templates, in the same order and of the same length. They are
        /// rewritten in place by aq, so CPointF must be a value type for the field assignments to
        /// land in the array.
        /// </summary>
        private static CPointF[] w = new CPointF[4];
        private static CPointF[] z = new CPointF[4];
        private static CPointF[] aa = new CPointF[4];
        private static CPointF[] ab = new CPointF[4];
        private static CPointF[] ac = new CPointF[4];
        private static CPointF[] ad = new CPointF[4];
        private static CPointF[] ae = new CPointF[4];
        private static CPointF[] af = new CPointF[3];
        private static CPointF[] ag = new CPointF[4];
        /// <summary>
        /// Scales the shapes once at first use, so the default-sized machine is drawn before
        /// AnchoLabor or FactorCorrection is ever set.
        /// </summary>
        static MachineFP()
        {
            aq();
        }
        /// <summary>
        /// Rescales every template by ai * ap / 1000. For example, with ai = 20 and ap = 1.428, bar
        /// corner (-350, 30) becomes (-9.996, 0.8568). That gives a bar about 20 wide, matching the
        /// working width. Must run after either factor changes.
        /// </summary>
        private static void aq()
        {
            for (int x = 0; x < n.Length; x++)
            {
                w[x].X = n[x].X * ai * ap / (float)1000;
                w[x].Y = n[x].Y * ai * ap / (float)1000;
            }
            for (int y = 0; y < z.Length; y++)
            {
                z[y].X = o[y].X * ai * ap / (float)1000;
                z[y].Y = o[y].Y * ai * ap / (float)1000;
            }
            for (int ar = 0; ar < aa.Length; ar++)
            {
                aa[ar].X = p[ar].X * ai * ap / (float)1000;
                aa[ar].Y = p[ar].Y * ai * ap / (float)1000;
            }
            for (int @as = 0; @as < ab.Length; @as++)
            {
                ab[@as].X = q[@as].X * ai * ap / (float)1000;
                ab[@as].Y = q[@as].Y * ai * ap / (float)1000;
            }
            for (int at = 0; at < ac.Length; at++)
            {
                ac[at].X = r[at].X * ai * ap / (float)1000;
                ac[at].Y = r[at].Y * ai * ap / (float)1000;
            }
            for (int au = 0; au < ad.Length; au++)
            {
                ad[au].X = s[au].X * ai * ap / (float)1000;
                ad[au].Y = s[au].Y * ai * ap / (float)1000;
            }
            for (int av = 0; av < ae.Length; av++)
            {
                ae[av].X = t[av].X * ai * ap / (float)1000;
                ae[av].Y = t[av].Y * ai * ap / (float)1000;
            }
            for (int aw = 0; aw < af.Length; aw++)
            {
                af[aw].X = u[aw].X * ai * ap / (float)1000;
                af[aw].Y = u[aw].Y * ai * ap / (float)1000;
            }
            for (int ax = 0; ax < ag.Length; ax++)
            {
                ag[ax].X = v[ax].X * ai * ap / (float)1000;
                ag[ax].Y = v[ax].Y * ai * ap / (float)1000;
            }
        }
        /// <summary>
        /// Draws the symbol at (x, y) turned by angulo. The rotation is negated, so a positive
        /// angle turns the symbol clockwise. Later polygons paint over earlier ones. Wheels go
        /// first, then the body in the tractor colour, then the direction triangle, and the
        /// implement bar last so it stays on top.
        /// </summary>
        public static void DrawMachine(float x, float y, float angulo)
        {
            OpenGLES.gl.Translatef(x, y, (float)0);
            OpenGLES.gl.Rotatef(-angulo, (float)0, (float)0, 1);
            // Black wheels at a fixed 0.7 transparency, which the adjustable colour and alpha
            // properties do not change.
            OpenGl.DibujarPoligono(w, Color.Black, 0.7f);
            OpenGLES.gl.Translatef(x, y, (float)0);
            OpenGLES.gl.Rotatef(-angulo, (float)0, (float)0, 1);
            OpenGl.DibujarPoligono(z, Color.Black, 0.7f);
            OpenGLES.gl.Translatef(x, y, (float)0);
            OpenGLES.gl.Rotatef(-angulo, (float)0, (float)0, 1);
            OpenGl.DibujarPoligono(ad, Color.Black, 0.7f);
            OpenGLES.gl.Translatef(x, y, (float)0);
            OpenGLES.gl.Rotatef(-angulo, (float)0, (float)0, 1);
            OpenGl.DibujarPoligono(ae, Color.Black, 0.7f);
            OpenGLES.gl.Translatef(x, y, (float)0);
            OpenGLES.gl.Rotatef(-angulo, (float)0, (float)0, 1);
            OpenGl.DibujarPoligono(aa, am, al);
            OpenGLES.gl.Translatef(x, y, (float)0);
            OpenGLES.gl.Rotatef(-angulo, (float)0, (float)0, 1);
            OpenGl.DibujarPoligono(ab, am, al);
            OpenGLES.gl.Translatef(x, y, (float)0);
            OpenGLES.gl.Rotatef(-angulo, (float)0, (float)0, 1);
            OpenGl.DibujarPoligono(ac, am, al);
            OpenGLES.gl.Translatef(x, y, (float)0);
            OpenGLES.gl.Rotatef(-angulo, (float)0, (float)0, 1);
            // Direction triangle inside the body, pointing forward at template Y = 140.
            OpenGl.DibujarPoligono(af, ao, an);
            OpenGLES.gl.Translatef(x, y, (float)0);
            OpenGLES.gl.Rotatef(-angulo, (float)0, (float)0, 1);
            OpenGl.DibujarPoligono(ag, ak, aj);

        }
        /// <summary>
        /// Only stored here; DrawMachine takes its position from its own arguments.
        /// </summary>
        public static Point PositionMachine
        {
            get { return ah; }
            set { ah = value; }
        }
        /// <summary>
        /// Working width. Setting it rebuilds every scaled shape, so the whole tractor grows with
        /// it, not only the bar.
        /// </summary>
        public static float AnchoLabor
        {
            get { return ai; }
            set
            {
                ai = value;
                aq();
            }
        }
        public static float AlfaBar
        {
            get { return aj; }
            set { aj = value; }
        }
        public static Color ColorBar
        {
            get { return ak; }
            set { ak = value; }
        }
        public static float AlfaTractor
        {
            get { return al; }
            set { al = value; }
        }
        public static Color ColorTractor
        {
            get { return am; }
            set { am = value; }
        }
        public static float AlfaTriangle
        {
            get { return an; }
            set { an = value; }
        }
        public static Color ColorTriangle
        {
            get { return ao; }
            set { ao = value; }
        }
        /// <summary>
        /// Multiplies the scale alongside the working width. Setting it rebuilds all scaled shapes.
        /// </summary>
        public static float FactorCorrection
        {
            get { return ap; }
            set {
                ap = value;
                aq();
            }
        }
    }
}
