namespace TypesPoint
{
    /// <summary>
    /// Estructura para guardar los ojetos a mapear
    /// </summary>
    public struct CLoteSave
    {
        /// <summary>
        /// Valor de hectareas recorridas en el lote
        /// </summary>
        public double Hectareas;
        /// <summary>
        /// Tiempo entre inicio y fin en el lote
        /// </summary>
        public double Tiempo;
        /// <summary>
        /// Fertilizante recorrido en el lote
        /// </summary>
        public double Fertilizante;
        /// <summary>
        /// Velocidad máxima media recivida en el lote
        /// </summary>
        public double SpeedMaxima;

    }
    /// <summary>
    /// Estructura para guardar una pasada AB.
    /// </summary>
    public struct CRectAbSave
    {
        /// <summary>
        /// Coordenada del próximo ponto B 
        /// </summary>
        public CPointD PointB;
        /// <summary>
        /// Punto A de la misma pasada
        /// </summary>
        public CPointD PointA;
        /// <summary>
        /// Correción de la pasada
        /// </summary>
        public double CorrectionLine;
        /// <summary>
        /// Dirección de la pasada
        /// </summary>
        public double DirectionAB;


    }
}
