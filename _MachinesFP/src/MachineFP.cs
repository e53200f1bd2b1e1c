/*
 * Draws a top-view tractor with a working bar as a set of filled polygons through OpenGL ES. Nine
 * shapes are kept as fixed template coordinates and copied, multiplied by one scale factor, into
 * working arrays. The static constructor and the AnchoLabor and FactorCorrection setters are the
 * only callers of that rescale, so the working arrays always match the current factors.
 * DrawMachine places each working shape at a given position and heading and hands it to
 * DibujarPoligono with its color and alpha. All state is static and shared by every caller.
 */
using System.Drawing;
using _OpenGL;
using TypesPoint;
namespace _MachinesFP
{
    public static class MachineFP
    {
        /// <summary>
        /// Stored and returned by PositionMachine; DrawMachine takes its position as arguments and
        /// does not read this field.
        /// </summary>
        private static Point positionMachine;
        /// <summary>
        /// Working width fed into the scale factor; the default of 20 sets the size drawn before
        /// any setter runs.
        /// </summary>
        private static float anchoLabor = 20f;
        /// <summary>
        /// The alpha and color pairs are read on each DrawMachine call, so changing them takes
        /// effect on the next draw without a rescale.
        /// </summary>
        private static float alfaBar = 1f;
        private static Color colorBar = Color.Green;
        private static float alfaTractor = 0.8f;
        private static Color colorTractor = Color.Navy;
        private static float alfaTriangle = 0.8f;
        private static Color colorTriangle = Color.White;
        /// <summary>
        /// Second multiplier in the scale factor; with the default width it gives 20 * 1.428 / 1000
        /// = 0.02856 drawn units per template unit.
        /// </summary>
        private static float factorCorrection = 1.428f;
        /// <summary>
        /// Template frame: the origin is the centre of the bar's back edge and Y grows forward,
        /// from the bar (0 to 30) through the body (140 to 290) to the front wheels (390 to 430).
        /// Each quad lists the two corners at one x, upper first, then the two at the other x, and
        /// the scaled copies keep that corner order.
        /// </summary>
        private static CPointF[] frontLeftWheelTemplate = new CPointF[] {
            new CPointF(-70, 430),
            new CPointF(-70, 390),
            new CPointF(-50, 430),
            new CPointF(-50, 390)};
        private static CPointF[] frontRightWheelTemplate = new CPointF[] {
            new CPointF(70, 430),
            new CPointF(70, 390),
            new CPointF(50, 430),
            new CPointF(50, 390)};
        private static CPointF[] hoodTemplate = new CPointF[] {
            new CPointF(-40, 450),
            new CPointF(-40, 330),
            new CPointF(40, 450),
            new CPointF(40, 330)};
        private static CPointF[] hoodToBodyTemplate = new CPointF[] {
            new CPointF(-40, 320),
            new CPointF(-85, 300),
            new CPointF(40, 320),
            new CPointF(85, 300)};
        private static CPointF[] bodyTemplate = new CPointF[] {
            new CPointF(-85, 290),
            new CPointF(-85, 140),
            new CPointF(85, 290),
            new CPointF(85, 140)};
        private static CPointF[] rearLeftWheelTemplate = new CPointF[] {
            new CPointF(-145, 265),
            new CPointF(-145, 165),
            new CPointF(-95, 265),
            new CPointF(-95, 165)};
        private static CPointF[] rearRightWheelTemplate = new CPointF[] {
            new CPointF(145, 265),
            new CPointF(145, 165),
            new CPointF(95, 265),
            new CPointF(95, 165)};
        /// <summary>
        /// The only three-point shape; its apex (0, 140) meets the body's back edge and its base at
        /// y = 40 sits 10 units ahead of the bar.
        /// </summary>
        private static CPointF[] triangleTemplate = new CPointF[] {
            new CPointF(0, 140),
            new CPointF(-115, 40),
            new CPointF(115, 40)};
        /// <summary>
        /// At 700 template units across, this is the widest shape and sets the machine's drawn
        /// width.
        /// </summary>
        private static CPointF[] barTemplate = new CPointF[] {
            new CPointF(-350, 30),
            new CPointF(-350, 0),
            new CPointF(350, 30),
            new CPointF(350, 0)};
        /// <summary>
        /// Scaled copies of the templates, in the same order and of the same length. They are
        /// rewritten in place by ScaleShapes, so CPointF must be a value type for the field
        /// assignments to land in the array.
        /// </summary>
        private static CPointF[] frontLeftWheel = new CPointF[4];
        private static CPointF[] frontRightWheel = new CPointF[4];
        private static CPointF[] hood = new CPointF[4];
        private static CPointF[] hoodToBody = new CPointF[4];
        private static CPointF[] body = new CPointF[4];
        private static CPointF[] rearLeftWheel = new CPointF[4];
        private static CPointF[] rearRightWheel = new CPointF[4];
        /// <summary>
        /// Each working array must have its template's length, because the loops in ScaleShapes
        /// index both arrays with the same counter.
        /// </summary>
        private static CPointF[] triangle = new CPointF[3];
        private static CPointF[] bar = new CPointF[4];
        /// <summary>
        /// Scales the shapes once at first use, so the default-sized machine is drawn before
        /// AnchoLabor or FactorCorrection is ever set.
        /// </summary>
        static MachineFP()
        {
            // Static field initializers run in textual order before this body, so every template
            // and target array already exists when ScaleShapes reads them.
            ScaleShapes();
        }
        /// <summary>
        /// Rescales every template by anchoLabor * factorCorrection / 1000. For example, with
        /// anchoLabor = 20 and factorCorrection = 1.428, bar corner (-350, 30) becomes
        /// (-9.996, 0.8568). That gives a bar about 20 wide, matching the working width. Must run
        /// after either factor changes.
        /// </summary>
        private static void ScaleShapes()
        {
            // Every loop applies the same product to X and Y, so a factor of zero collapses all
            // points onto the origin and a negative one reflects every shape through it.
            for (int i = 0; i < frontLeftWheelTemplate.Length; i++)
            {
                frontLeftWheel[i].X = frontLeftWheelTemplate[i].X * anchoLabor * factorCorrection / 1000;
                frontLeftWheel[i].Y = frontLeftWheelTemplate[i].Y * anchoLabor * factorCorrection / 1000;
            }
            for (int i = 0; i < frontRightWheel.Length; i++)
            {
                frontRightWheel[i].X = frontRightWheelTemplate[i].X * anchoLabor * factorCorrection / 1000;
                frontRightWheel[i].Y = frontRightWheelTemplate[i].Y * anchoLabor * factorCorrection / 1000;
            }
            for (int i = 0; i < hood.Length; i++)
            {
                hood[i].X = hoodTemplate[i].X * anchoLabor * factorCorrection / 1000;
                hood[i].Y = hoodTemplate[i].Y * anchoLabor * factorCorrection / 1000;
            }
            for (int i = 0; i < hoodToBody.Length; i++)
            {
                hoodToBody[i].X = hoodToBodyTemplate[i].X * anchoLabor * factorCorrection / 1000;
                hoodToBody[i].Y = hoodToBodyTemplate[i].Y * anchoLabor * factorCorrection / 1000;
            }
            for (int i = 0; i < body.Length; i++)
            {
                body[i].X = bodyTemplate[i].X * anchoLabor * factorCorrection / 1000;
                body[i].Y = bodyTemplate[i].Y * anchoLabor * factorCorrection / 1000;
            }
            for (int i = 0; i < rearLeftWheel.Length; i++)
            {
                rearLeftWheel[i].X = rearLeftWheelTemplate[i].X * anchoLabor * factorCorrection / 1000;
                rearLeftWheel[i].Y = rearLeftWheelTemplate[i].Y * anchoLabor * factorCorrection / 1000;
            }
            for (int i = 0; i < rearRightWheel.Length; i++)
            {
                rearRightWheel[i].X = rearRightWheelTemplate[i].X * anchoLabor * factorCorrection / 1000;
                rearRightWheel[i].Y = rearRightWheelTemplate[i].Y * anchoLabor * factorCorrection / 1000;
            }
            for (int i = 0; i < triangle.Length; i++)
            {
                triangle[i].X = triangleTemplate[i].X * anchoLabor * factorCorrection / 1000;
                triangle[i].Y = triangleTemplate[i].Y * anchoLabor * factorCorrection / 1000;
            }
            for (int i = 0; i < bar.Length; i++)
            {
                bar[i].X = barTemplate[i].X * anchoLabor * factorCorrection / 1000;
                bar[i].Y = barTemplate[i].Y * anchoLabor * factorCorrection / 1000;
            }
        }
        /// <summary>
        /// Draws the nine shapes at (x, y), turned by angulo degrees, in this order: four wheels,
        /// hood, hood-to-body link, body, triangle, bar. OpenGL's Rotatef turns counterclockwise
        /// for positive angles, so the negation makes a positive angulo turn the machine clockwise.
        /// </summary>
        public static void DrawMachine(float x, float y, float angulo)
        {
            // A translate and a rotation about the z axis precede each DibujarPoligono call,
            // keeping the shapes in the XY plane.
            OpenGLES.gl.Translatef(x, y, 0);
            OpenGLES.gl.Rotatef(-angulo, 0, 0, 1);
            // Wheels are always drawn in black at alpha 0.7; unlike the other parts they have no
            // color or alpha property.
            OpenGl.DibujarPoligono(frontLeftWheel, Color.Black, 0.7f);
            OpenGLES.gl.Translatef(x, y, 0);
            OpenGLES.gl.Rotatef(-angulo, 0, 0, 1);
            OpenGl.DibujarPoligono(frontRightWheel, Color.Black, 0.7f);
            OpenGLES.gl.Translatef(x, y, 0);
            OpenGLES.gl.Rotatef(-angulo, 0, 0, 1);
            OpenGl.DibujarPoligono(rearLeftWheel, Color.Black, 0.7f);
            OpenGLES.gl.Translatef(x, y, 0);
            OpenGLES.gl.Rotatef(-angulo, 0, 0, 1);
            OpenGl.DibujarPoligono(rearRightWheel, Color.Black, 0.7f);
            OpenGLES.gl.Translatef(x, y, 0);
            OpenGLES.gl.Rotatef(-angulo, 0, 0, 1);
            OpenGl.DibujarPoligono(hood, colorTractor, alfaTractor);
            OpenGLES.gl.Translatef(x, y, 0);
            OpenGLES.gl.Rotatef(-angulo, 0, 0, 1);
            OpenGl.DibujarPoligono(hoodToBody, colorTractor, alfaTractor);
            OpenGLES.gl.Translatef(x, y, 0);
            OpenGLES.gl.Rotatef(-angulo, 0, 0, 1);
            OpenGl.DibujarPoligono(body, colorTractor, alfaTractor);
            OpenGLES.gl.Translatef(x, y, 0);
            OpenGLES.gl.Rotatef(-angulo, 0, 0, 1);
            OpenGl.DibujarPoligono(triangle, colorTriangle, alfaTriangle);
            OpenGLES.gl.Translatef(x, y, 0);
            OpenGLES.gl.Rotatef(-angulo, 0, 0, 1);
            OpenGl.DibujarPoligono(bar, colorBar, alfaBar);

        }
        /// <summary>
        /// Plain storage with no effect on drawing or scaling.
        /// </summary>
        public static Point PositionMachine
        {
            get { return positionMachine; }
            set { positionMachine = value; }
        }
        /// <summary>
        /// The setter rescales all shapes immediately, so the next DrawMachine call already uses
        /// the new width.
        /// </summary>
        public static float AnchoLabor
        {
            get { return anchoLabor; }
            set
            {
                anchoLabor = value;
                ScaleShapes();
            }
        }
        public static float AlfaBar
        {
            get { return alfaBar; }
            set { alfaBar = value; }
        }
        public static Color ColorBar
        {
            get { return colorBar; }
            set { colorBar = value; }
        }
        public static float AlfaTractor
        {
            get { return alfaTractor; }
            set { alfaTractor = value; }
        }
        public static Color ColorTractor
        {
            get { return colorTractor; }
            set { colorTractor = value; }
        }
        public static float AlfaTriangle
        {
            get { return alfaTriangle; }
            set { alfaTriangle = value; }
        }
        public static Color ColorTriangle
        {
            get { return colorTriangle; }
            set { colorTriangle = value; }
        }
        /// <summary>
        /// Like AnchoLabor, the setter rescales at once. Both factors multiply together, so
        /// doubling either one doubles every drawn coordinate.
        /// </summary>
        public static float FactorCorrection
        {
            get { return factorCorrection; }
            set {
                factorCorrection = value;
                ScaleShapes();
            }
        }
    }
}
