using System;

namespace TypesPoint
{
    /// <summary>
    /// Estructura para apuntar una distancia double
    /// </summary>
    public struct CPointD
    {
        /// <summary>
        /// Valor horizontal de la estructura
        /// </summary>
        public double X;
        /// <summary>
        /// Valor vertical de la estructura
        /// </summary>
        public double Y;


        /// <summary>
        /// Constructor de la estructura, con el valor de dos parametros
        /// </summary>
        /// <param name="x">Valor horizontal </param>
        /// <param name="y">Valor vertical </param>
        public CPointD(double x, double y)
        {
            // Any double is accepted as is, including NaN, infinities and negatives. Nothing here
            // checks the range.
            this.X = x;
            this.Y = y;
        }
        /// <summary>
        /// Constructor de la estructura, con el valor de otro de la misma referencia
        /// </summary>
        /// <param name="CP">Objeto del que copiar los valores posteriores a la nova refencia</param>
        public CPointD(CPointD CP)
        {
            // Structs are value types, so plain assignment already copies X and Y. This
            // constructor gives the same result and keeps no link to CP.
            this.X = CP.X;
            this.Y = CP.Y;
        }
    }
    /// <summary>
    /// Estructura para apuntar una distancia float
    /// </summary>
    public struct CPointF
    {
        /// <summary>
        /// Valor horizontal de la estructura
        /// </summary>
        public float X;
        /// <summary>
        /// Valor vertical de la estructura
        /// </summary>
        public float Y;
         
        /// <summary>
        /// Constructor de la estructura, con el valor de dos parametros
        /// </summary>
        /// <param name="x">Valor horizontal </param>
        /// <param name="y">Valor vertical </param>
        public CPointF(float x, float y)
        {
            // Float keeps only about 7 significant digits. Large coordinate values lose their
            // fractional part, so 1234567.89 is stored near 1234568.
            this.X = x;
            this.Y = y;
        }
        
    }
    /// <summary>
    /// Estructura para apuntar una distancia short
    /// </summary>
    [Serializable]
    public struct CPointSInt16
    {
        /// <summary>
        /// Valor horizontal de la estructura
        /// </summary>
        public short X;
        /// <summary>
        /// Valor vertical de la estructura
        /// </summary>
        public short Y;
    }
    /// <summary>
    /// Estructura para apuntar una distancia ushort
    /// </summary>
    [Serializable]
    public struct CPointUInt16
    {
        /// <summary>
        /// Valor horizontal de la estructura
        /// </summary>
        public ushort X;
        /// <summary>
        /// Valor vertical de la estructura
        /// </summary>
        public ushort Y;


    }
    
    /// <summary>
    /// Estructura para apuntar una distancia string.
    /// </summary>
    [Serializable]
    public struct CPointS
    {
        /// <summary>
        /// Valor horizontal de la estructura
        /// </summary>
        public string X;
        /// <summary>
        /// Valor vertical de la estructura
        /// </summary>
        public string Y;
    }

}
