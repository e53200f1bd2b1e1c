using System;
using System.Collections.Generic;
using TypesPoint;

namespace _Malla
{
    /// <summary>
    /// Keeps a centred square grid of lines. The grid origin only follows the view when the view
    /// moves far enough, so the grid looks fixed in space.
    /// </summary>
    public static class Malla
    {
        /// <summary>
        /// Stays 0 until SizeSquare or SizeMalla is set, so no lines exist and Draw renders nothing
        /// before then.
        /// </summary>
        static Int32 icantidad_cuadros = 0;
        static float ifSizeSquare = 20, ifSizeMalla = 20;
        static float ifAlfaLine = 0.3f;
        static System.Drawing.Color iColorLine = System.Drawing.Color.Black;
        static float ifFactorCheckDistance = 0.4f;
        static List<LineSegment> iListLinesH = new List<LineSegment>();
        static List<LineSegment> iListLinesV = new List<LineSegment>();
        static CPointF tlast = new CPointF();

        public static void Draw()
        {
            {
                for (int i = 0; i < iListLinesH.Count; i++)
                {
                    OpenGLES.gl.Translatef(tlast.X, tlast.Y, 0);
                    _OpenGL.OpenGl.DibujarLinea(iListLinesH[i].Points, iColorLine, ifAlfaLine);
                }
                for (int i = 0; i < iListLinesV.Count; i++)
                {
                    OpenGLES.gl.Translatef(tlast.X, tlast.Y, 0);
                    _OpenGL.OpenGl.DibujarLinea(iListLinesV[i].Points, iColorLine, ifAlfaLine);
                }
            }
        }
        
        public static float SizeSquare
        {
            // The square count is truncated to an integer. With SizeMalla 20 and SizeSquare 2 it
            // is 10 squares.
            set { ifSizeSquare = value; icantidad_cuadros = (Int32)(ifSizeMalla / ifSizeSquare); recalcular(); }
            get { return ifSizeSquare; }
        }

        public static float SizeMalla
        {
            // This recomputes the square count and rebuilds the lines the same way as the
            // SizeSquare setter.
            set { ifSizeMalla = value; icantidad_cuadros = (Int32)(ifSizeMalla / ifSizeSquare); recalcular(); }
            get { return ifSizeMalla; }
        }

        public static float AlfaLine
        {
            set { ifAlfaLine = value; }
            get { return ifAlfaLine; }
        }

        public static System.Drawing.Color ColorLine
        {
            set { iColorLine = value; }
            get { return iColorLine; }
        }

        /// <summary>
        /// Factor que representa la distancia de chequeo para calcular el nuevo vector de origen.
        /// </summary>
        public static float FactorCheckDistance
        {
            set { ifFactorCheckDistance = value; }
            get { return ifFactorCheckDistance; }
        }

        /// <summary>
        /// Chequea que en caso de que la distancia de movimiento del nuevo punto sea mayor a la de la malla 
        /// una distancia ponderada (multiplicar el tamaño por un factor alfa), entonces cambiar al nuevo punto sino dejar el mismo.
        /// Nota:Esta funcion ajustae la malla automata de lineas a el movimiento de tal forma que se vea estatica, simulando una que sea absoluta.
        /// </summary>
        public static void CheckPoint(CPointF P, bool Force)
        {
            // Force snaps the origin to P whatever the distance, for example when the grid must be
            // re-centred at once.
            if (Force)
            {
                tlast = P;
                return;
            }
            float d = _GarnoRa.GeometryGua.GetDistanceTwoAbsPointF(tlast, P);
            // The threshold scales with the grid size. With factor 0.4 and size 20, the origin
            // moves only after the view travels more than 8.
            float da = (ifFactorCheckDistance * ifSizeMalla);
            if (d > da)
            {
                tlast = P;
            }
        }

        private static void recalcular()
        {
            iListLinesH.Clear();
            iListLinesV.Clear();
            // With 10 squares this runs for i from 0 to 4. It gives lines at 0, ±2, ±4, ±6 and ±8,
            // which is 9 per direction.
            for (int i = 0; i < icantidad_cuadros / 2; i++)
            {
                iListLinesH.Add(new LineSegment(new CPointF(-(ifSizeMalla / 2), ifSizeSquare * i), new CPointF((ifSizeMalla / 2), ifSizeSquare * i)));
                // The line at 0 is added once, so the centre line is not duplicated.
                if (i != 0) { iListLinesH.Add(new LineSegment(new CPointF(-ifSizeMalla / 2, -ifSizeSquare * i), new CPointF((ifSizeMalla / 2), -ifSizeSquare * i))); }
            }
            for (int i = 0; i < icantidad_cuadros / 2; i++)
            {
                iListLinesV.Add(new LineSegment(new CPointF(ifSizeSquare * i, -ifSizeMalla / 2), new CPointF(ifSizeSquare * i, (ifSizeMalla / 2))));
                if (i != 0) { iListLinesV.Add(new LineSegment(new CPointF(-ifSizeSquare * i, -ifSizeMalla / 2), new CPointF(-ifSizeSquare * i, (ifSizeMalla / 2)))); }
            }
        }
    }
}
