namespace TypesPoint
{
    /// <summary>
    /// Como referenciar la linea pasada anterior
    /// </summary>
    public enum TypeReferToGenerateCurve
    {
        /// <summary>
        /// Referenciar la linea anterior por la izquierda
        /// </summary>
        Left,
        /// <summary>
        /// Referenciar la linea anterior por el centro
        /// </summary>
        Center,
        /// <summary>
        /// Referenciar la linea anterior por la derecha
        /// </summary>
        Right
    }
}
