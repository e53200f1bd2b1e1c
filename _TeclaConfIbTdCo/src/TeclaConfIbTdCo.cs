using System.Drawing;
using _TeclaConfIbTd;

namespace _TeclaConfIbTdCo
{
    /// <summary>
    /// La tecla de configuración de _TeclaConfIbTd con un ícono: ImageIconoSelect elige cuál se ve
    /// (ImageIcono0 o ImageIcono1), centrado en ImageIconoY cuando ImageIconoEnabled. No deriva de
    /// TeclaConfIbTd: las formas ajustan por separado cada tecla que "is TeclaConfIbTd" y cada una
    /// que "is TeclaConfIbTdCo", y una tecla que fuera las dos se ajustaría dos veces.
    /// </summary>
    public class TeclaConfIbTdCo : TeclaConfIbTdBase
    {
        Image _ImageIcono0, _ImageIcono1;
        bool _ImageIconoEnabled, _ImageIconoSelect;
        int _ImageIconoY;

        public Image ImageIcono0 { get { return _ImageIcono0; } set { _ImageIcono0 = value; Invalidate(); } }
        public Image ImageIcono1 { get { return _ImageIcono1; } set { _ImageIcono1 = value; Invalidate(); } }
        public bool ImageIconoEnabled { get { return _ImageIconoEnabled; } set { _ImageIconoEnabled = value; Invalidate(); } }
        public int ImageIconoY { get { return _ImageIconoY; } set { _ImageIconoY = value; Invalidate(); } }
        /// <summary>false muestra ImageIcono0, true muestra ImageIcono1.</summary>
        public bool ImageIconoSelect { get { return _ImageIconoSelect; } set { _ImageIconoSelect = value; Invalidate(); } }

        protected override void PintarIcono(Graphics g)
        {
            Image icono = _ImageIconoSelect ? _ImageIcono1 : _ImageIcono0;
            if (_ImageIconoEnabled && icono != null)
                g.DrawImage(icono, (Width - icono.Width) / 2, _ImageIconoY, icono.Width, icono.Height);
        }
    }
}
