/*
 * Tests render a configuration key to a bitmap and count its non-white pixels in bands of rows to
 * tell which texts were drawn. They also run its number editing through queued CEnterValue steps,
 * checking that Dato changes only when a numeric entry is confirmed.
 */
using System.Drawing;
using CMensajesFP;
using _TeclaConfIbTd;
using Xunit;

namespace Tests
{
    public class TeclaTests
    {
        static Bitmap Pintar(System.Windows.Forms.Control c)
        {
            Bitmap bmp = new Bitmap(c.Width, c.Height);
            // DrawToBitmap paints the control as it would look on screen, at its own full size.
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        // Pixels of the band of rows [y0, y1) that are not the key's white background.
        static int Tinta(Bitmap bmp, int y0, int y1)
        {
            int n = 0;
            for (int y = y0; y < y1; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void ConfKeyDrawsItsTitlesDatoAndUnit()
        {
            var t = new TeclaConfIbTd { Size = new Size(190, 116), BackColor = Color.White,
                Title0Text = "Ancho", Title0Y = 5, Title1Text = "Labor", Title1Y = 25, Title1Enabled = false,
                DatoY = 55, DatoFont = new Font("Arial", 28f, FontStyle.Bold), UnitY = 72, MargenDatoUnit = 2 };
            // A baseline taken before Dato, the unit and Title1 are shown, used for comparison
            // below.
            Bitmap sinDato = Pintar(t);
            Assert.True(Tinta(sinDato, 5, 22) > 0);
            // Rows 25 to 116 hold Title1 at 25, Dato at 55 and the unit at 72, so zero ink there
            // means none of them was drawn.
            Assert.Equal(0, Tinta(sinDato, 25, 116));   // Title1 hidden, no Dato, no unit
            t.Dato = "12,5";
            t.UnitText = "m";
            t.Title1Enabled = true;
            Bitmap conDato = Pintar(t);
            Assert.True(Tinta(conDato, 25, 42) > 0);
            // The baseline band is empty, so any ink here comes from Dato or the unit.
            Assert.True(Tinta(conDato, 55, 116) > Tinta(sinDato, 55, 116));
        }

        [Fact]
        public void EditNumberTakesConfirmedValueOnly()
        {
            var t = new TeclaConfIbTd { Dato = "1" };
            // The step is queued before EditNumber because the edit dialog is modal, and the step
            // only runs inside its loop.
            Ui.Then<CEnterValue>(f => { f.TextIn.Text = "3"; Ui.Click(f.btnOk); });
            Assert.True(t.EditNumber("Valor", t.Dato));
            Assert.Equal("3", t.Dato);
            Ui.Then<CEnterValue>(f => { f.TextIn.Text = "7"; Ui.Click(f.btnCancel); });
            // Cancel returns false even though a number was typed.
            Assert.False(t.EditNumber("Valor", t.Dato));
            foreach (string noNumero in new[] { "", "abc" })
            {
                // Confirmed empty or non-numeric text also returns false.
                Ui.Then<CEnterValue>(f => { f.TextIn.Text = noNumero; Ui.Click(f.btnOk); });
                Assert.False(t.EditNumber("Valor", t.Dato));
            }
            Assert.True(Ui.Done);
            // Only the first confirmed value, 3, was kept.
            Assert.Equal("3", t.Dato);
        }
    }
}
