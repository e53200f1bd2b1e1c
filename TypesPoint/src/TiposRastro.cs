namespace TypesPoint
{
    /// <summary>
    /// Tipo de curvas para guardar en trazos
    /// </summary>
    public enum TypeCuves
    {
        /// <summary>
        /// Curva de cabecera
        /// </summary>
        Head,
        /// <summary>
        /// Curva de circuito
        /// </summary>
        Cueve,
        /// <summary>
        /// Curva de línea
        /// </summary>
        Line,
        /// <summary>
        /// Curva de circulo
        /// </summary>
        Circule,
        /// <summary>
        /// Curva de último trazo
        /// </summary>
        LastValue,
        /// <summary>
        /// Curva de identidade
        /// </summary>
        CueveIdenty,
        // Names used by the callers for the members above.
        Lineal = Line,
        AThruB = Line,
        Curve = Cueve,
        CurveIden = CueveIdenty,
        // Types the callers use that had no member, appended after the existing ones.
        Diagonal = CueveIdenty + 1,
        Draft,
        Free,
        Ends10,
        Bordes,
        Perimetral23,
        Enc2Lat23
    }
    /// <summary>
    /// Tipos de puntos de curva
    /// </summary>
    public enum TypePointCuves
    {
        /// <summary>
        /// Puntos Comun de la curva
        /// </summary>
        Comun,
        /// <summary>
        /// Puntos Izquierdo de cabecera
        /// </summary>
        HeadA,
        /// <summary>
        /// Puntos Derecho de cabecera
        /// </summary>
        HeadB,
        /// <summary>
        /// Puntos Izquierdo de la curva
        /// </summary>
        CurveA,
        /// <summary>
        /// Puntos Derecho de la curva
        /// </summary>
        CurveB,
        /// <summary>
        /// Puntos Izquierdo de la linea
        /// </summary>
        LineA,
        /// <summary>
        /// Puntos derecho de la linea
        /// </summary>
        LineB,
        // Names used by the callers for the members above.
        HeadBegin = HeadA,
        HeadEnd = HeadB,
        CurveBegin = CurveA,
        CurveEnd = CurveB,
        LineBegin = LineA,
        LineEnd = LineB
    }
}
