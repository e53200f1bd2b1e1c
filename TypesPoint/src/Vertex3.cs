namespace TypesPoint
{
    /// <summary>
    /// Estructura para apuntar un vertice float en tres dimensiones
    /// </summary>
    public struct Vertex3
    {
        public float X;
        public float Y;
        public float Z;
    }
}
