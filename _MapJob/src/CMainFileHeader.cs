namespace _MapJob
{
    /// <summary>
    /// Cabecera de 100 bytes del archivo .GUAx: nueve Int32 y ocho double, en el orden en que
    /// MapJob los escribe y los lee.
    /// </summary>
    public class CMainFileHeader
    {
        public int iFileCode;
        public int TypeGuie;
        public int OffsetSimulator;
        public int iNoUsado2;
        public int iNoUsado3;
        public int TypeFile;
        public int iFileLength;
        public int iVerssion;
        public int iShapeType;
        public double BoundingBoxXmin;
        public double BoundingBoxYmin;
        public double BoundingBoxXmax;
        public double BoundingBoxYmax;
        public double BoundingBoxZMin;
        public double BoundingBoxZMax;
        public double BoundingBoxMMin;
        public double BoundingBoxMMax;
    }
}
