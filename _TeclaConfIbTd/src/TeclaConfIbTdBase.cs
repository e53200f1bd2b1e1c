using System.Drawing;
using System.Windows.Forms;

namespace _TeclaConfIbTd
{
    /// <summary>
    /// Lo común de las teclas de configuración (TeclaConfIbTd, y TeclaConfIbTdCo con su ícono):
    /// un título (Title0Text, y Title1Text con Title1Enabled), un valor (Dato) y su unidad, cada
    /// uno con su color, fuente e Y, sobre ImageBack0 o, sin imagen, sobre BackColor. La tabla de
    /// leyendas que eligen Idioma y los ...Num no está en este código: la tecla muestra sus propios
    /// textos.
    /// </summary>
    public class TeclaConfIbTdBase : UserControl
    {
        string _Title0Text = "", _Title1Text = "", _Dato = "", _UnitText = "";
        Color _Title0Color = Color.Black, _Title1Color = Color.Black, _DatoColor = Color.Black, _UnitColor = Color.Black;
        Font _Title0Font, _Title1Font, _DatoFont, _UnitFont;
        int _Title0Y, _Title1Y, _DatoY, _UnitY, _MargenDatoUnit;
        bool _Title1Enabled;
        Image _ImageBack0;

        public int Idioma { get; set; }
        public int Title0Num { get; set; }
        public int Title1Num { get; set; }
        public int UnitNum { get; set; }

        public string Title0Text { get { return _Title0Text; } set { _Title0Text = value; Invalidate(); } }
        public Color Title0Color { get { return _Title0Color; } set { _Title0Color = value; Invalidate(); } }
        public Font Title0Font { get { return _Title0Font ?? Font; } set { _Title0Font = value; Invalidate(); } }
        public int Title0Y { get { return _Title0Y; } set { _Title0Y = value; Invalidate(); } }
        public bool Title1Enabled { get { return _Title1Enabled; } set { _Title1Enabled = value; Invalidate(); } }
        public string Title1Text { get { return _Title1Text; } set { _Title1Text = value; Invalidate(); } }
        public Color Title1Color { get { return _Title1Color; } set { _Title1Color = value; Invalidate(); } }
        public Font Title1Font { get { return _Title1Font ?? Font; } set { _Title1Font = value; Invalidate(); } }
        public int Title1Y { get { return _Title1Y; } set { _Title1Y = value; Invalidate(); } }
        public string Dato { get { return _Dato; } set { _Dato = value; Invalidate(); } }
        public Color DatoColor { get { return _DatoColor; } set { _DatoColor = value; Invalidate(); } }
        public Font DatoFont { get { return _DatoFont ?? Font; } set { _DatoFont = value; Invalidate(); } }
        public int DatoY { get { return _DatoY; } set { _DatoY = value; Invalidate(); } }
        public string UnitText { get { return _UnitText; } set { _UnitText = value; Invalidate(); } }
        public Color UnitColor { get { return _UnitColor; } set { _UnitColor = value; Invalidate(); } }
        public Font UnitFont { get { return _UnitFont ?? Font; } set { _UnitFont = value; Invalidate(); } }
        public int UnitY { get { return _UnitY; } set { _UnitY = value; Invalidate(); } }
        /// <summary>Espacio en pixeles entre el Dato y la unidad.</summary>
        public int MargenDatoUnit { get { return _MargenDatoUnit; } set { _MargenDatoUnit = value; Invalidate(); } }
        public Image ImageBack0 { get { return _ImageBack0; } set { _ImageBack0 = value; Invalidate(); } }

        /// <summary>Dibuja lo que va entre los títulos y el Dato; aquí nada.</summary>
        protected virtual void PintarIcono(Graphics g)
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (_ImageBack0 == null) base.OnPaintBackground(e);
            else e.Graphics.DrawImage(_ImageBack0, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (StringFormat centro = new StringFormat())
            {
                centro.Alignment = StringAlignment.Center;
                using (SolidBrush b = new SolidBrush(_Title0Color))
                    g.DrawString(_Title0Text, Title0Font, b, Width / 2f, _Title0Y, centro);
                if (_Title1Enabled)
                    using (SolidBrush b = new SolidBrush(_Title1Color))
                        g.DrawString(_Title1Text, Title1Font, b, Width / 2f, _Title1Y, centro);
            }
            PintarIcono(g);
            // Dato y unidad en una línea centrada, separados por MargenDatoUnit.
            SizeF d = g.MeasureString(_Dato, DatoFont), u = g.MeasureString(_UnitText, UnitFont);
            float x = (Width - d.Width - _MargenDatoUnit - u.Width) / 2;
            using (SolidBrush b = new SolidBrush(_DatoColor))
                g.DrawString(_Dato, DatoFont, b, x, _DatoY);
            using (SolidBrush b = new SolidBrush(_UnitColor))
                g.DrawString(_UnitText, UnitFont, b, x + d.Width + _MargenDatoUnit, _UnitY);
            base.OnPaint(e);
        }
    }
}
