/*
 * Sets up an OpenGL ES context on a Windows Forms window through EGL, and draws flat
 * single-coloured shapes, lines and small text labels into it with client-side vertex arrays.
 * OpenGlAux must run first, because it fills the shared display and surface fields that
 * CloseModelView and Terminate use, and it sets the alpha blend that the transparency arguments
 * rely on. For each frame, MoveCamara builds the projection from Util.setPerspectiva plus a camera
 * offset and rotation, and OpenModelView switches back to the model-view matrix. The drawing
 * methods then copy their points into float arrays and issue one DrawArrays call each, and
 * CloseModelView presents the frame and clears it for the next. Util holds the EGL attribute list
 * and the perspective and degree-to-radian helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using OpenGLES;
using TypesPoint;
using _GarnoRa;



namespace _OpenGL
{
    public static class OpenGl
    {
        /// <summary>
        /// OpenGlAux sets display and surface, and CloseModelView and Terminate read them, so
        /// neither of those methods can work before OpenGlAux has run.
        /// </summary>
        static EGLDisplay display;
        static EGLSurface surface;
        /// <summary>
        /// MoveCamara applies a vertical shift in proportion to camera height, computed as
        /// OffsetMachineY * Z / 80. With the default -7, a camera at Z = 80 shifts by -7 and one at
        /// Z = 160 shifts by -14.
        /// </summary>
        public static float OffsetMachineY = -7;
        public static float WidthLine = 0.3f;
        /// <summary>
        /// Receives the configs matched by ChooseConfig; its length of 10 caps how many can be
        /// returned, and OpenGlAux uses only the first.
        /// </summary>
        static EGLConfig[] configs = new EGLConfig[10];
        /// <summary>
        /// Texture coordinates for the four corners of the text quad in DibujarTexto, in the same
        /// order as its vertices: bottom-left, bottom-right, top-left, top-right. The two bottom
        /// corners get t = 1 and the two top corners get t = 0.
        /// </summary>
        static float[] textureCoords = new float[8]{
            0.0f, 1.0f,
            1.0f, 1.0f,
            0.0f, 0.0f,
            1.0f, 0.0f
        };
        [DllImport("coredll.dll")]
        extern static IntPtr GetDC(IntPtr p);
        /// <summary>
        /// Makes later matrix calls act on the model-view matrix, including the LoadIdentity that
        /// ends each draw method. Call it after MoveCamara, which leaves the projection matrix
        /// current.
        /// </summary>
        public static void OpenModelView()
        {
            gl.MatrixMode(gl.GL_MODELVIEW);
        }
        /// <summary>
        /// Presents the finished frame first and only then clears colour and depth, so the next
        /// frame starts empty; clearing before the swap would present a blank buffer.
        /// </summary>
        public static void CloseModelView()
        {
            egl.SwapBuffers(display, surface);
            gl.Clear(gl.GL_COLOR_BUFFER_BIT | gl.GL_DEPTH_BUFFER_BIT);
        }
        /// <summary>
        /// Rebuilds the projection from identity on each call, so transforms never pile up across
        /// frames. GL multiplies each new transform on the right, so vertices receive them in
        /// reverse order. They are first moved by (-X, -Y, -Z), which puts the camera point at the
        /// origin. They are then rotated by Angle degrees about Z, and finally shifted vertically
        /// by OffsetMachineY * Z / 80, with the perspective applied outermost.
        /// </summary>
        public static void MoveCamara(float X, float Y, float Z,float Angle)
        {
            gl.MatrixMode(gl.GL_PROJECTION);
            gl.LoadIdentity();
            Util.setPerspectiva(400, 2, 0.1f, 3000f);
            gl.Translatef(0, OffsetMachineY * (Z / 80), 0);
            gl.Rotatef(Angle, 0, 0, 1);
            gl.Translatef(0, 0, 0);
            gl.Translatef(-X, -Y, -Z);            
        }
        
        /// <summary>
        /// Draws the points as one triangle strip in a single colour at z = 0, so they must be
        /// ordered as strip vertices rather than as an outline. Four points give the triangles
        /// 0-1-2 and 1-2-3, and fewer than three points give no triangle.
        /// </summary>
        public static void DibujarPoligono(CPointF[] Poly, Color color, float Alfa)
        {
            // Both arrays hold one entry per vertex, three floats for position and four for RGBA,
            // because DrawArrays reads them in step; every vertex gets the same colour.
            float[] valuesTemp = new float[Poly.Length * 3];
            float[] colors = new float[Poly.Length * 4];
            int ind = 0;
            int ind1 = 0;
            for (int x = 0; x < Poly.Length; x++)
            {
                valuesTemp[ind] = Poly[x].X;
                valuesTemp[ind + 1] = Poly[x].Y;
                valuesTemp[ind + 2] = 0;
                ind+=3;
                // Dividing by 255.999 maps 0 to 0, 255 to about 0.996 and 128 to about 0.5.
                colors[ind1] = (float)(color.R / 255.999);
                colors[ind1 + 1] = (float)(color.G / 255.999);
                colors[ind1 + 2] = (float)(color.B / 255.999);
                colors[ind1 + 3] = Alfa;
                ind1+=4;
            }
            // The empty case is skipped because taking &valuesTemp[0] on an empty array would
            // throw IndexOutOfRangeException.
            if (valuesTemp.Length > 0)
                unsafe
                {
                    // fixed pins both arrays so the garbage collector cannot move them while GL
                    // holds raw pointers. DrawArrays reads the client arrays during the call, so
                    // the draw has to stay inside this block.
                    fixed (float* pVertices = &valuesTemp[0], pColors = &colors[0])
                    {
                        gl.EnableClientState(gl.GL_VERTEX_ARRAY);
                        gl.VertexPointer(3, gl.GL_FLOAT, 0, (IntPtr)pVertices);
                        gl.EnableClientState(gl.GL_COLOR_ARRAY);
                        gl.ColorPointer(4, gl.GL_FLOAT, 0, (IntPtr)pColors);
                        gl.DrawArrays(gl.GL_TRIANGLE_STRIP, 0, valuesTemp.Length / 3);
                        gl.DisableClientState(gl.GL_VERTEX_ARRAY);
                        gl.DisableClientState(gl.GL_COLOR_ARRAY);
                        // After the flush, LoadIdentity resets whichever matrix is current
                        // (model-view after OpenModelView), so the next draw starts untransformed.
                        gl.Flush();
                        gl.LoadIdentity();
                    }
                }
        }
        /// <summary>
        /// Works like the CPointF overload, but reads Count X values and Count Y values from two
        /// separate buffers, advancing both pointers in step. The caller must supply at least Count
        /// floats behind each pointer. A Count of 0 draws nothing, and a negative Count makes the
        /// array allocation throw OverflowException.
        /// </summary>
        public static unsafe void DibujarPoligono(float* pPolygonX, float* pPolygonY, int Count, Color color, float transparencia)
        {
            float[] valuesTemp = new float[Count * 3];
            float[] colors = new float[Count * 4];
            int ind = 0;
            int ind1 = 0;
            for (int x = 0; x < Count; x++)
            {
                valuesTemp[ind] = *pPolygonX;
                valuesTemp[ind + 1] = *pPolygonY;
                valuesTemp[ind + 2] = 0;
                ind+=3;
                colors[ind1] = (float)(color.R / 255.999);
                colors[ind1 + 1] = (float)(color.G / 255.999);
                colors[ind1 + 2] = (float)(color.B / 255.999);
                colors[ind1 + 3] = transparencia;
                ind1+=4;
                pPolygonX++;
                pPolygonY++;
            }
            if (valuesTemp.Length > 0)
                unsafe
                {
                    fixed (float* pVertices = &valuesTemp[0], pColors = &colors[0])
                    {
                        gl.EnableClientState(gl.GL_VERTEX_ARRAY);
                        gl.VertexPointer(3, gl.GL_FLOAT, 0, (IntPtr)pVertices);
                        gl.EnableClientState(gl.GL_COLOR_ARRAY);
                        gl.ColorPointer(4, gl.GL_FLOAT, 0, (IntPtr)pColors);
                        gl.DrawArrays(gl.GL_TRIANGLE_STRIP, 0, valuesTemp.Length / 3);
                        gl.DisableClientState(gl.GL_VERTEX_ARRAY);
                        gl.DisableClientState(gl.GL_COLOR_ARRAY);
                        gl.Flush();
                        gl.LoadIdentity();
                    }
                }
        }
        /// <summary>
        /// Takes interleaved x, y pairs and joins consecutive points with GL_LINE_STRIP into an
        /// open polyline. For example, [0,0, 1,1, 2,0] gives three vertices and two segments, and
        /// the last point is not joined back to the first.
        /// </summary>
        public static void DibujarLinea(float[] puntos, Color color, float Alfa)
        {
            float[] valuesTemp = new float[puntos.Length / 2 * 3];
            float[] colors = new float[puntos.Length / 2 * 4];
            int ind = 0;
            int ind1 = 0;
            for (int x = 0; x < puntos.Length; x += 2)
            {                
                valuesTemp[ind] = puntos[x];
                valuesTemp[ind + 1] = puntos[x + 1];
                valuesTemp[ind + 2] = 0;
                ind += 3;
                colors[ind1] = (float)(color.R / 255.999);
                colors[ind1 + 1] = (float)(color.G / 255.999);
                colors[ind1 + 2] = (float)(color.B / 255.999);
                colors[ind1 + 3] = Alfa;
                ind1 += 4;
            }
            if (valuesTemp.Length > 0)
                unsafe
                {
                    fixed (float* pVertices = &valuesTemp[0], pColors = &colors[0])
                    {                        
                        gl.EnableClientState(gl.GL_VERTEX_ARRAY);
                        gl.VertexPointer(3, gl.GL_FLOAT,0, (IntPtr)pVertices);
                        gl.EnableClientState(gl.GL_COLOR_ARRAY);
                        gl.ColorPointer(4, gl.GL_FLOAT, 0, (IntPtr)pColors);
                        gl.DrawArrays(gl.GL_LINE_STRIP, 0, valuesTemp.Length/3);                        
                        gl.DisableClientState(gl.GL_VERTEX_ARRAY);
                        gl.DisableClientState(gl.GL_COLOR_ARRAY);
                        gl.Flush();
                        gl.LoadIdentity();
                    }                    
                }
        }
        /// <summary>
        /// Draws the same open polyline as the float[] overload, built from CPointF points; a
        /// single point yields one vertex and no segment.
        /// </summary>
        public static void DibujarLinea(CPointF[] puntos, Color color, float Alfa)
        {
            float[] valuesTemp = new float[puntos.Length*3];
            float[] colors = new float[puntos.Length * 4];
            int ind = 0;
            int ind1 = 0;
            for (int x = 0; x < puntos.Length; x++ )
            {                
                valuesTemp[ind] = puntos[x].X;
                valuesTemp[ind + 1] = puntos[x].Y;
                valuesTemp[ind + 2] = 0;
                ind+=3;
                colors[ind1] = (float)(color.R / 255.999);
                colors[ind1 + 1] = (float)(color.G / 255.999);
                colors[ind1 + 2] = (float)(color.B / 255.999);
                colors[ind1 + 3] = Alfa;
                ind1+=4;
            }            
            if (valuesTemp.Length > 0)
                unsafe
                {
                    fixed (float* pVertices = &valuesTemp[0], pColors = &colors[0])
                    {                        
                        gl.EnableClientState(gl.GL_VERTEX_ARRAY);
                        gl.VertexPointer(3, gl.GL_FLOAT,0, (IntPtr)pVertices);
                        gl.EnableClientState(gl.GL_COLOR_ARRAY);
                        gl.ColorPointer(4, gl.GL_FLOAT, 0, (IntPtr)pColors);
                        gl.DrawArrays(gl.GL_LINE_STRIP, 0, valuesTemp.Length/3);
                        gl.DisableClientState(gl.GL_VERTEX_ARRAY);
                        gl.DisableClientState(gl.GL_COLOR_ARRAY);
                        gl.Flush();
                        gl.LoadIdentity();
                    }                    
                }
        }
        /// <summary>
        /// Draws a thick polyline as a filled triangle strip. For each point it adds two vertices,
        /// offset Width / 2 to either side at right angles to a segment. The first point uses the
        /// first segment, and every later point uses the segment that ends at it. So n points give
        /// 2n vertices and 2n - 2 triangles, and bends use the incoming segment's angle rather than
        /// a blend of both. Fewer than two points draw nothing.
        /// </summary>
        public static void DrawLineAsPolygone(CPointF[] Points, Color color, float Width, float Alfa)
        {
            if (Points.Length > 1)
            {
                List<CPointF> polygPoints = new List<CPointF>();
                for (int x = 0; x < Points.Length -1; x++)
                {
                    float angrad = GeometryGua.GetRadianFromTwoPoint(Points[x], Points[x + 1]);
                    CPointF p1 = new CPointF();
                    CPointF p2 = new CPointF();
                    if (x == 0)
                    {
                        // p1 always lies at angle - 90° and p2 at angle + 90°, so the pairs keep
                        // the same side order down the list. That lets the strip fill the band
                        // between consecutive pairs.
                        p1 = GeometryGua.GetNewPointOrgRadLong(Points[0], angrad - (float)(Math.PI / 2), Width / 2);
                        p2 = GeometryGua.GetNewPointOrgRadLong(Points[0], angrad + (float)(Math.PI / 2), Width / 2);
                        polygPoints.Add(p1);
                        polygPoints.Add(p2);
                    }
                    p1 = GeometryGua.GetNewPointOrgRadLong(Points[x + 1], angrad - (float)(Math.PI / 2), Width / 2);
                    p2 = GeometryGua.GetNewPointOrgRadLong(Points[x + 1], angrad + (float)(Math.PI / 2), Width / 2);
                    polygPoints.Add(p1);
                    polygPoints.Add(p2);
                }
                float[] vertices = new float[polygPoints.Count * 3];
                float[] colors = new float[polygPoints.Count * 4];
                int ind = 0;
                int ind1 = 0;
                for (int x = 0; x < polygPoints.Count; x++)
                {
                    vertices[ind] = polygPoints[x].X;
                    vertices[ind + 1] = polygPoints[x].Y;
                    vertices[ind + 2] = 0;
                    ind += 3;
                    colors[ind1] = (float)(color.R / 255.999);
                    colors[ind1 + 1] = (float)(color.G / 255.999);
                    colors[ind1 + 2] = (float)(color.B / 255.999);
                    colors[ind1 + 3] = Alfa;
                    ind1 += 4;
                }
                if (vertices.Length > 0)
                    unsafe
                    {
                        fixed (float* pVertices = &vertices[0], pColors = &colors[0])
                        {
                            gl.EnableClientState(gl.GL_VERTEX_ARRAY);
                            gl.VertexPointer(3, gl.GL_FLOAT, 0, (IntPtr)pVertices);
                            gl.EnableClientState(gl.GL_COLOR_ARRAY);
                            gl.ColorPointer(4, gl.GL_FLOAT, 0, (IntPtr)pColors);
                            gl.DrawArrays(gl.GL_TRIANGLE_STRIP, 0, vertices.Length / 3);
                            gl.DisableClientState(gl.GL_VERTEX_ARRAY);
                            gl.DisableClientState(gl.GL_COLOR_ARRAY);
                            gl.Flush();
                            gl.LoadIdentity();
                        }
                    }
            }
        }
        /// <summary>
        /// Initialises EGL for the window in order: it gets and initialises the display, picks
        /// configs matching Util.getAtributosOpenGL, then creates a window surface and a context on
        /// the first match and makes them current. The context is not kept in a field. It then sets
        /// the clear colour from colorFondo with alpha 1, sets up alpha blending and clears once.
        /// </summary>
        public static void OpenGlAux(Form vista, Color colorFondo)
        {
            display = egl.GetDisplay(new EGLNativeDisplayType(vista));
            int numConfigs = 0;
            int major = 0;
            int minor = 0;
            int[] atributes = Util.getAtributosOpenGL();
            egl.Initialize(display, ref major, ref minor);
            // ChooseConfig fills at most configs.Length entries and reports how many in
            // numConfigs. A false return and zero matches both end in the same exception.
            if (!egl.ChooseConfig(display, atributes, configs, configs.Length, ref numConfigs) || numConfigs < 1)
            {
                throw new InvalidOperationException("Error seleccionando config");
            }
            surface = egl.CreateWindowSurface(display, configs[0], vista.Handle, null);            
            EGLContext context = egl.CreateContext(display, configs[0], EGLContext.None, null);
            egl.MakeCurrent(display, surface, surface, context);
            gl.ClearColor(colorFondo.R / 255.999f, colorFondo.G / 255.999f, colorFondo.B / 255.999f, 1);
            // Output = src * srcAlpha + dst * (1 - srcAlpha). For example, a black shape with Alfa
            // 0.25 over white gives 0 * 0.25 + 1 * 0.75 = 0.75.
            gl.BlendFunc(gl.GL_SRC_ALPHA, gl.GL_ONE_MINUS_SRC_ALPHA);
            gl.Enable(gl.GL_BLEND);
            gl.DepthFunc(gl.GL_LEQUAL);
            gl.Hint(gl.GL_PERSPECTIVE_CORRECTION_HINT, gl.GL_NICEST);
            gl.Clear(gl.GL_COLOR_BUFFER_BIT | gl.GL_DEPTH_BUFFER_BIT);            
        }
        /// <summary>
        /// Sets the drawing rectangle in window pixels. It makes GL calls, so it needs the current
        /// context that OpenGlAux creates.
        /// </summary>
        public static void EstablecerTamañoPantalla(int inicioX, int inicioY, int Ancho, int Alto)
        {
            int[] maxTextureUnits = new int[4];
            unsafe
            {
                fixed (int* pMaxTextureUnits = &maxTextureUnits[0])
                {
                    gl.GetIntegerv(gl.GL_MAX_TEXTURE_UNITS, pMaxTextureUnits);
                }
            }
            gl.Viewport(inicioX, inicioY, Ancho, Alto);
        }
        /// <summary>
        /// Moves every x, y pair sideways by half of longitudCosechadora along angulo + 90 degrees,
        /// then draws the result as a triangle strip at z = -50. For angulo 0 the direction is 90°,
        /// giving cos ≈ 0 and sin = 1. With longitudCosechadora 6, every point therefore moves 3
        /// units along +Y.
        /// </summary>
        public static void DibujarPoligono(float[] puntos, float angulo, Color color, float transparencia, float longitudCosechadora)
        {
            float[] valuesTemp;
            LinkedList<Vertex3> vertices = new LinkedList<Vertex3>();
            float fang;
            // Locking the array while reading it keeps other code that locks the same array from
            // changing points halfway through. Copying into vertices lets the GL work run outside
            // the lock.
            lock (puntos)
            {
                fang = Util.gradoaRadian(angulo + 90);
                for (int x = 0; x < puntos.Length; x += 2)
                {
                    Vertex3 temp = new Vertex3();
                    temp.X = puntos[x] + ((float)(Math.Cos(fang) * (longitudCosechadora / 2)));
                    temp.Y = puntos[x + 1] + ((float)(Math.Sin(fang) * (longitudCosechadora / 2)));
                    temp.Z = -50;
                    vertices.AddLast(temp);
                }
            }
            valuesTemp = new float[vertices.Count * 3];
            float[] colors = new float[vertices.Count * 4];
            int ind = 0;
            int ind1 = 0;
            foreach (Vertex3 vertex in vertices)
            {
                valuesTemp[ind] = vertex.X;
                valuesTemp[ind + 1] = vertex.Y;
                valuesTemp[ind + 2] = vertex.Z;
                ind+=3;
                colors[ind1] = (float)(color.R / 255.999);
                colors[ind1 + 1] = (float)(color.G / 255.999);
                colors[ind1 + 2] = (float)(color.B / 255.999);
                colors[ind1 + 3] = transparencia;
                ind1+=4;
            }
            
            if (valuesTemp.Length > 0)
                unsafe
                {
                    fixed (float* pVertices = &valuesTemp[0], pColors = &colors[0])
                    {
                        gl.EnableClientState(gl.GL_VERTEX_ARRAY);
                        gl.VertexPointer(3, gl.GL_FLOAT, 0, (IntPtr)pVertices);
                        gl.EnableClientState(gl.GL_COLOR_ARRAY);
                        gl.ColorPointer(4, gl.GL_FLOAT, 0, (IntPtr)(pColors));
                        gl.DrawArrays(gl.GL_TRIANGLE_STRIP, 0, valuesTemp.Length / 3);
                        gl.DisableClientState(gl.GL_VERTEX_ARRAY);
                        gl.DisableClientState(gl.GL_COLOR_ARRAY);
                        gl.Flush();
                        gl.LoadIdentity();
                    }
                }
            
        }
        /// <summary>
        /// Works like the overload above but without the sideways shift: the x, y pairs are drawn
        /// as given, as a triangle strip at z = -50.
        /// </summary>
        public static void DibujarPoligono(float[] puntos, float angulo, Color color, float transparencia)
        {
            float[] valuesTemp;
            LinkedList<Vertex3> vertices = new LinkedList<Vertex3>();
            float fang;
            lock (puntos)
            {
                fang = Util.gradoaRadian(angulo + 90);
                for (int x = 0; x < puntos.Length; x += 2)
                {
                    Vertex3 temp = new Vertex3();
                    temp.X = puntos[x];
                    temp.Y = puntos[x + 1];
                    temp.Z = -50;
                    vertices.AddLast(temp);
                }
            }
            valuesTemp = new float[vertices.Count * 3];
            float[] colors = new float[vertices.Count * 4];
            int ind = 0;
            int ind1 = 0;
            foreach (Vertex3 vertex in vertices)
            {
                valuesTemp[ind] = vertex.X;
                valuesTemp[ind + 1] = vertex.Y;
                valuesTemp[ind + 2] = vertex.Z;
                colors[ind1] = (float)(color.R / 255.999);
                colors[ind1 + 1] = (float)(color.G / 255.999);
                colors[ind1 + 2] = (float)(color.B / 255.999);
                colors[ind1 + 3] = transparencia;
                ind += 3;
                ind1+=4;
            }
            if (valuesTemp.Length > 0)
                unsafe
                {
                    fixed (float* pVertices = &valuesTemp[0], pColors = &colors[0])
                    {
                        gl.EnableClientState(gl.GL_VERTEX_ARRAY);
                        gl.VertexPointer(3, gl.GL_FLOAT, 0, (IntPtr)pVertices);
                        gl.EnableClientState(gl.GL_COLOR_ARRAY);
                        gl.ColorPointer(4, gl.GL_FLOAT, 0, (IntPtr)pColors);
                        gl.DrawArrays(gl.GL_TRIANGLE_STRIP, 0, valuesTemp.Length / 3);
                        gl.DisableClientState(gl.GL_VERTEX_ARRAY);
                        gl.DisableClientState(gl.GL_COLOR_ARRAY);
                        gl.Flush();
                        gl.LoadIdentity();
                    }
                }
        }
        /// <summary>
        /// Reads puntos as x, y, z triples but keeps only x and y and draws at z = 0. For example,
        /// [0,0,9, 1,0,9, 0,1,9] gives the vertices (0,0,0), (1,0,0) and (0,1,0), which is one
        /// triangle.
        /// </summary>
        public static void DibujarPoligono(float[] puntos, Color color, float Alfa)
        {
            LinkedList<Vertex3> vertices = new LinkedList<Vertex3>();
            lock (puntos)
            {
                for (int x = 0; x < puntos.Length; x += 3)
                {
                    Vertex3 temp = new Vertex3();
                    temp.X = puntos[x];
                    temp.Y = puntos[x + 1];
                    temp.Z = 0;
                    vertices.AddLast(temp);
                }                
            }
            float[] valuestemp = new float[vertices.Count * 3];
            float[] colors = new float[vertices.Count * 4];
            int ind = 0;
            int ind1 = 0;
            foreach (Vertex3 vertex in vertices)
            {
                valuestemp[ind] = vertex.X;
                valuestemp[ind + 1] = vertex.Y;
                valuestemp[ind + 2] = (vertex.Z);
                colors[ind1] = (float)(color.R / 255.999);
                colors[ind1 + 1] = (float)(color.G / 255.999);
                colors[ind1 + 2] = (float)(color.B / 255.999);
                colors[ind1 + 3] = Alfa;
                ind += 3;
                ind1+=4;
            }
            if (valuestemp.Length > 0)
                unsafe
                {
                    fixed (float* pVertices = &valuestemp[0], pColors = &colors[0])
                    {
                        gl.EnableClientState(gl.GL_VERTEX_ARRAY);
                        gl.VertexPointer(3, gl.GL_FLOAT, 0, (IntPtr)pVertices);
                        gl.EnableClientState(gl.GL_COLOR_ARRAY);
                        gl.ColorPointer(4, gl.GL_FLOAT, 0, (IntPtr)pColors);
                        gl.DrawArrays(gl.GL_TRIANGLE_STRIP, 0, valuestemp.Length / 3);
                        gl.DisableClientState(gl.GL_VERTEX_ARRAY);
                        gl.DisableClientState(gl.GL_COLOR_ARRAY);
                        gl.Flush();
                        gl.LoadIdentity();
                    }
                }
        }
        /// <summary>
        /// Releases the EGL display that OpenGlAux set up.
        /// </summary>
        public static void Terminate()
        {
            egl.Terminate(display);
        }
        /// <summary>
        /// Renders texto in black on a white 25 x 30 pixel bitmap and loads it as a GL texture
        /// through an in-memory BMP. It draws the texture on a quad spanning x -5 to 5 and y -3 to
        /// 0, then deletes the texture. A texture is created and deleted on every call, and any
        /// text beyond 25 x 30 pixels is cut off by the bitmap.
        /// </summary>
        public static void DibujarTexto(string texto, Font fuente)
        {
            Bitmap bmp = new Bitmap(25,30); 
            Graphics gpa = Graphics.FromImage(bmp);
            gpa.Clear(Color.White);
            Font fontCopy = (Font)fuente.Clone();
            gpa.DrawString(texto, fontCopy, Brushes.Black, 0, 0);            
            SizeF textSize =gpa.MeasureString(texto, fuente);
            fontCopy.Dispose();
            gpa.Dispose();
            MemoryStream stream = new MemoryStream();
            OpenGLES.Texture textura;
            try
            {
                bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Bmp);
                stream.Position = 0;
                textura = OpenGLES.Texture.LoadStream(stream, true);
            }
            finally
            {
                // The stream and the bitmap are disposed whether or not loading succeeds. The
                // texture has already been read from them by then.
                stream.Dispose();
                bmp.Dispose();
            }
            float[] values = { 
                                 -5, -3, 0,
                                  5, -3, 0,
                                 -5,  0, 0,
                                  5,  0, 0 };
            unsafe
            {
                fixed (float* pVertices = &values[0], pTexCoords = &textureCoords[0])
                {
                    gl.BindTexture(gl.GL_TEXTURE_2D, textura.Name);
                    gl.Enable(gl.GL_TEXTURE_2D);
                    // This blend gives src * (1 - dst) + dst * src. A white texel (1) therefore
                    // yields (1 - dst) + dst = 1, and a black texel (0) yields 0, whatever was
                    // drawn underneath.
                    gl.BlendFunc(gl.GL_ONE_MINUS_DST_COLOR, gl.GL_SRC_COLOR);
                    gl.EnableClientState(gl.GL_VERTEX_ARRAY);
                    gl.EnableClientState(gl.GL_TEXTURE_COORD_ARRAY);
                    gl.TexCoordPointer(2, gl.GL_FLOAT, 0, (IntPtr)pTexCoords);
                    gl.VertexPointer(3, gl.GL_FLOAT, 0, (IntPtr)pVertices);
                    gl.DrawArrays(gl.GL_TRIANGLE_STRIP, 0, values.Length / 3);
                    gl.DisableClientState(gl.GL_VERTEX_ARRAY);
                    gl.DisableClientState(gl.GL_TEXTURE_COORD_ARRAY);

                    // Unbinds the texture before deleting it, then restores the blend from
                    // OpenGlAux so later shape draws blend by alpha again.
                    gl.BindTexture(gl.GL_TEXTURE_2D, 0);
                    uint textureName = textura.Name;
                    gl.DeleteTextures(1, &textureName);
                    gl.Disable(gl.GL_TEXTURE_2D);
                    gl.BlendFunc(gl.GL_SRC_ALPHA, gl.GL_ONE_MINUS_SRC_ALPHA);
                    gl.Flush();
                    gl.LoadIdentity();
                }
            }
        }
    }
    /// <summary>
    /// Helpers used by OpenGl: the EGL attribute list, the perspective frustum and degree-to-radian
    /// conversion.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Holds the last angle passed to setPerspectiva, which each call overwrites.
        /// </summary>
        public static float AngulePerspective;        
        /// <summary>
        /// Returns a new key/value attribute array on each call, which OpenGlAux passes to
        /// ChooseConfig. The list has to end with its terminator entry.
        /// </summary>
        public static int[] getAtributosOpenGL()
        {
            return new int[] {
                    12324, 5,           //El color rojo con 5 bits 
                    12323, 6,           //El color verde ocupa 6 bits
                    12322, 5,           //El color azul ocupa 5 bits
                    12325, 16,        //zDepth
                    12339, 4,
                    12326, -1,
                    12344,         //Terminar
                    12344
                  };
        }
        /// <summary>
        /// Builds a symmetric frustum from a full angle in degrees. angulo * π / 360 is half the
        /// angle in radians, and ymax = zCercano * tan of that. With the values from MoveCamara
        /// (400, 2, 0.1), the half angle is 200° and tan 200° ≈ 0.364. That gives top ≈ 0.0364,
        /// bottom ≈ -0.0364, left ≈ -0.0728 and right ≈ 0.0728. Frustumf multiplies the current
        /// matrix, so the caller has to load identity first, as MoveCamara does.
        /// </summary>
        public static void setPerspectiva(float angulo, float aspecto, float zCercano, float zLejano)
        {
            AngulePerspective = angulo;
            float left, right, bottom, top;
            float ymax = zCercano * (float)Math.Tan((angulo * 3.1415963f / 360));
            bottom = -ymax;
            left = bottom * aspecto;
            right = ymax * aspecto;
            OpenGLES.gl.Frustumf(left, right, bottom, ymax, zCercano, zLejano);
        }
        /// <summary>
        /// For example, 90 gives π/2 ≈ 1.5708; the sum stays in double until the final cast to
        /// float.
        /// </summary>
        public static float gradoaRadian(double angulo)
        {
            return (float)((Math.PI * angulo) / 180);            
        }        
    }
}
