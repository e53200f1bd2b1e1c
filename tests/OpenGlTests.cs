using System;
using System.Drawing;
using System.Windows.Forms;
using _Malla;
using _MachinesFP;
using _OpenGL;
using OpenGLES;
using TypesPoint;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Draws on a 400x200 form under Xvfb and reads the pixels back with glReadPixels. The camera
    /// looks straight down from Z; its Y makes up for OffsetMachineY, so world (0,0) is the middle.
    /// </summary>
    public class OpenGlTests : IDisposable
    {
        const float Z = 100;
        static readonly double k = 100 / (Z * Math.Tan(400 * 3.1415963 / 360)); // pixels per unit
        readonly Form vista = new Form { FormBorderStyle = FormBorderStyle.None, ClientSize = new Size(400, 200) };

        void Empezar(Color fondo)
        {
            vista.Show();
            Application.DoEvents();
            OpenGl.OpenGlAux(vista, fondo);
            OpenGl.EstablecerTamañoPantalla(0, 0, 400, 200);
            OpenGl.MoveCamara(0, OpenGl.OffsetMachineY * Z / 80, Z, 0);
            OpenGl.OpenModelView();
        }

        /// <summary>The pixels around where the world point (x, y) lands, 3x3, as colours.</summary>
        static Color[] En(float x, float y)
        {
            byte[] p = new byte[9 * 4];
            gl.ReadPixels((int)(200 + x * k) - 1, (int)(100 + y * k) - 1, 3, 3, gl.GL_RGBA, gl.GL_UNSIGNED_BYTE, p);
            Color[] c = new Color[9];
            for (int i = 0; i < 9; i++) c[i] = Color.FromArgb(p[i * 4], p[i * 4 + 1], p[i * 4 + 2]);
            return c;
        }
        static Color At(float x, float y) { return En(x, y)[4]; }
        static bool Cerca(Color a, Color b) { return Math.Abs(a.R - b.R) < 8 && Math.Abs(a.G - b.G) < 8 && Math.Abs(a.B - b.B) < 8; }
        static bool Linea(float x, float y, Color c) { return Array.Exists(En(x, y), p => Cerca(p, c)); }

        public void Dispose()
        {
            OpenGl.Terminate();
            vista.Close();
        }

        [Fact]
        public void OpenGlAuxClearsTheFormToTheColour()
        {
            Empezar(Color.Blue);
            Assert.True(Cerca(Color.Blue, At(0, 0)));
            Assert.True(Cerca(Color.Blue, At(-70, 35)));
        }

        [Fact]
        public void DibujarPoligonoFillsInItsColourAndAlpha()
        {
            Empezar(Color.White);
            OpenGl.DibujarPoligono(new[] { new CPointF(-10, -10), new CPointF(-10, 10), new CPointF(10, -10), new CPointF(10, 10) }, Color.Red, 0.5f);
            Assert.True(Cerca(Color.FromArgb(255, 127, 127), At(0, 0)));
            Assert.True(Cerca(Color.White, At(15, 0)));
        }

        [Fact]
        public void LinesAreDrawn()
        {
            Empezar(Color.White);
            OpenGl.DibujarLinea(new float[] { -20, 0, 20, 0 }, Color.Red, 1);
            OpenGl.DrawLineAsPolygone(new[] { new CPointF(-20, 20), new CPointF(20, 20) }, Color.Blue, 4, 1);
            Assert.True(Linea(0, 0, Color.Red));
            Assert.False(Linea(0, 3, Color.Red));
            Assert.True(Cerca(Color.Blue, At(0, 21.5f)));
            Assert.True(Cerca(Color.White, At(0, 23)));
        }

        [Fact]
        public void DrawMachineDrawsTheSymbolAtItsPlaceAndHeadingScaledByAnchoLabor()
        {
            Empezar(Color.White);
            // Before any width is set: the default machine, 20 wide, heading 0 (forward is +Y).
            MachineFP.DrawMachine(30, 0, 0);
            Assert.True(At(30, 6).B > At(30, 6).R + 60); // tractor body, navy
            MachineFP.AnchoLabor = 60;
            // Heading 90: forward is +X, so the 60 wide bar at the rear runs along Y.
            MachineFP.DrawMachine(-30, 0, 90);
            Assert.True(Cerca(Color.Green, At(-28.7f, 25)));
            Assert.True(Cerca(Color.Green, At(-28.7f, -25)));
            Assert.True(Cerca(Color.White, At(-28.7f, 33)));
            Assert.True(At(-12, 0).B > At(-12, 0).R + 60); // tractor body, navy
        }

        [Fact]
        public void MallaKeepsStillUntilTheViewMovesPastItsCheckDistance()
        {
            Empezar(Color.White);
            Malla.ColorLine = Color.Red;
            Malla.AlfaLine = 1;
            Malla.SizeMalla = 40;
            Malla.SizeSquare = 10;
            Malla.CheckPoint(new CPointF(0, 0), true);
            Malla.CheckPoint(new CPointF(15, 0), false); // 15 is within 0.4 * 40
            Malla.Draw();
            Assert.True(Linea(0, 5, Color.Red));
            Assert.False(Linea(5, 5, Color.Red));
            OpenGl.CloseModelView();
            Malla.CheckPoint(new CPointF(17, 0), false);
            Malla.Draw();
            Assert.False(Linea(0, 5, Color.Red));
            Assert.True(Linea(17, 5, Color.Red));
        }
    }
}
