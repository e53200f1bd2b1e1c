/*
 * Draws a touch key whose background image swaps while the pointer is held down. The Click event
 * itself comes from the base control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _TeclaFPSimple
{
    /// <summary>
    /// Tecla de imagen: ImageBack0 suelta, ImageBack1 mientras se la presiona; sin imagen dibuja
    /// BackColor. Al tocarla da Click.
    /// </summary>
    public class TeclaFPSimple : UserControl
    {
        Image _ImageBack0, _ImageBack1;
        bool _Presionada;

        public Image ImageBack0 { get { return _ImageBack0; } set { _ImageBack0 = value; Invalidate(); } }
        public Image ImageBack1 { get { return _ImageBack1; } set { _ImageBack1 = value; Invalidate(); } }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Invalidate runs after each state change so the swapped image shows at once.
            _Presionada = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _Presionada = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // When the current state has no image, such as a missing ImageBack1 while pressed,
            // BackColor is painted instead. A set image is stretched over the whole client area.
            Image img = _Presionada ? _ImageBack1 : _ImageBack0;
            if (img == null) base.OnPaintBackground(e);
            else e.Graphics.DrawImage(img, ClientRectangle);
        }
    }
}
