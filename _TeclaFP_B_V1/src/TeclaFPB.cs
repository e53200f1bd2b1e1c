/*
 * Paints a read-only information box with a colored band at the top holding the title, and below
 * it a value followed by its unit. Every setter repaints, and a font left unset falls back to the
 * control's own Font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _TeclaFP_B_V1
{
    /// <summary>
    /// Casilla de información: arriba un rótulo de URotuloHeight pixeles en URotuloColor con el
    /// título, debajo el dato y su unidad en una línea centrada, separados por UMargenDatoUnit. La
    /// tabla de leyendas que eligen UIdioma y los U...Num no está en este código: la casilla
    /// muestra sus propios textos.
    /// </summary>
    public class TeclaFPB : UserControl
    {
        string _UDato = "", _UTitleText = "", _UUnitText = "";
        Color _UDatoColor = Color.Black, _UTitleColor = Color.Black, _UUnitColor = Color.Black, _URotuloColor = Color.Gray;
        Font _UDatoFont, _UTitleFont, _UUnitFont;
        int _UMargenDatoUnit, _URotuloHeight;

        public int UIdioma { get; set; }
        public int UTitleNum { get; set; }
        public int UUnitNum { get; set; }

        public string UDato { get { return _UDato; } set { _UDato = value; Invalidate(); } }
        public Color UDatoColor { get { return _UDatoColor; } set { _UDatoColor = value; Invalidate(); } }
        public Font UDatoFont { get { return _UDatoFont ?? Font; } set { _UDatoFont = value; Invalidate(); } }
        public string UTitleText { get { return _UTitleText; } set { _UTitleText = value; Invalidate(); } }
        public Color UTitleColor { get { return _UTitleColor; } set { _UTitleColor = value; Invalidate(); } }
        public Font UTitleFont { get { return _UTitleFont ?? Font; } set { _UTitleFont = value; Invalidate(); } }
        public string UUnitText { get { return _UUnitText; } set { _UUnitText = value; Invalidate(); } }
        public Color UUnitColor { get { return _UUnitColor; } set { _UUnitColor = value; Invalidate(); } }
        public Font UUnitFont { get { return _UUnitFont ?? Font; } set { _UUnitFont = value; Invalidate(); } }
        public int UMargenDatoUnit { get { return _UMargenDatoUnit; } set { _UMargenDatoUnit = value; Invalidate(); } }
        public int URotuloHeight { get { return _URotuloHeight; } set { _URotuloHeight = value; Invalidate(); } }
        public Color URotuloColor { get { return _URotuloColor; } set { _URotuloColor = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The band is filled first so the title text lands on top of it.
            using (SolidBrush b = new SolidBrush(_URotuloColor))
                g.FillRectangle(b, 0, 0, Width, _URotuloHeight);
            using (StringFormat centro = new StringFormat())
            using (SolidBrush b = new SolidBrush(_UTitleColor))
            {
                centro.Alignment = StringAlignment.Center;
                centro.LineAlignment = StringAlignment.Center;
                // The title is centered both ways inside the band only, not the whole control.
                g.DrawString(_UTitleText, UTitleFont, b, new RectangleF(0, 0, Width, _URotuloHeight), centro);
            }
            SizeF d = g.MeasureString(_UDato, UDatoFont), u = g.MeasureString(_UUnitText, UUnitFont);
            // The value and unit are centered as one block. With Width 190, a value 80 wide,
            // margin 1 and a unit 29 wide, x = (190 - 80 - 1 - 29) / 2 = 40, and the unit starts
            // at 121.
            float x = (Width - d.Width - _UMargenDatoUnit - u.Width) / 2;
            // Each text is centered vertically on its own in the space under the band, so a large
            // value and a small unit share a middle line. With Height 100, band 30 and value
            // height 40, the value sits at 30 + (70 - 40) / 2 = 45.
            float alto = Height - _URotuloHeight;
            using (SolidBrush b = new SolidBrush(_UDatoColor))
                g.DrawString(_UDato, UDatoFont, b, x, _URotuloHeight + (alto - d.Height) / 2);
            using (SolidBrush b = new SolidBrush(_UUnitColor))
                g.DrawString(_UUnitText, UUnitFont, b, x + d.Width + _UMargenDatoUnit, _URotuloHeight + (alto - u.Height) / 2);
            // base.OnPaint runs last, so Paint handlers draw over the box.
            base.OnPaint(e);
        }
    }
}
