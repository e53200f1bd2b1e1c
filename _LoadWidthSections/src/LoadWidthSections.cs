/*
 * Shows a settings screen of numeric keys for the boom, laid out four to a row: one key for how
 * many sections there are, seven for their widths, and a back key. Each edit is checked and then
 * goes straight into the static BackInfo values. The key is then redrawn from BackInfo, so a
 * rejected entry shows the previous value again. Nothing reaches the registry until the back key
 * is pressed, and with no control box that key is the way out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BackInfoV10;
using CMensajesFP;
using _TeclaFPSimple;
using _TeclaConfIbTd;

namespace _LoadWidthSections
{
    /// <summary>
    /// Edits the number of sections of the boom (BackInfo.SectionsCount, 1 to 7) and the width of
    /// each (BackInfo.SectionsLength); only the first SectionsCount width keys are shown. The back
    /// key saves them to the registry and closes.
    /// </summary>
    public class LoadWidthSections : Form
    {
        private TeclaFPSimple tAtras;
        private TeclaConfIbTd tCantidad;
        private TeclaConfIbTd[] tAncho = new TeclaConfIbTd[7];
        private Mensaje Msg = new Mensaje();

        public LoadWidthSections()
        {
            // This is loaded first so every key built below starts from the stored values.
            BackInfo.GetInfoFromRegistry();

            tCantidad = Tecla(0, "Secciones", BackInfo.SectionsCount.ToString(), "");
            tCantidad.Click += new EventHandler(tCantidad_Click);
            for (int i = 0; i < tAncho.Length; i++)
            {
                tAncho[i] = Tecla(i + 1, "Seccion " + (i + 1), BackInfo.SectionsLength[i].ToString("0.00"), "Mts.");
                tAncho[i].Click += new EventHandler(tAncho_Click);
            }

            tAtras = new TeclaFPSimple();
            tAtras.BackColor = Color.FromArgb(255, 255, 192);
            tAtras.Location = new Point(5, 250);
            tAtras.Size = new Size(70, 70);
            tAtras.Click += new EventHandler(tAtras_Click);
            Controls.Add(tAtras);

            BackColor = Color.Navy;
            ClientSize = new Size(798, 325);
            ControlBox = false;
            Text = "SectionsWidth";
            MostrarSecciones();
        }

        /// <summary>A key of the grid of four columns: n = 0 is the count, 1 to 7 the sections.</summary>
        private TeclaConfIbTd Tecla(int n, string titulo, string dato, string unidad)
        {
            TeclaConfIbTd t = new TeclaConfIbTd();
            t.BackColor = Color.FromArgb(255, 255, 192);
            // The column is n % 4 and the row is n / 4. Section 5 (n = 5) lands in column 1, row
            // 1, at (201, 125).
            t.Location = new Point(5 + 196 * (n % 4), 3 + 122 * (n / 4));
            t.Size = new Size(190, 116);
            t.Title0Text = titulo;
            t.Title0Color = Color.White;
            t.Title0Font = new Font("Arial", 14f, FontStyle.Bold);
            t.Title0Y = 12;
            t.Dato = dato;
            t.DatoColor = Color.Black;
            t.DatoFont = new Font("Arial", 28f, FontStyle.Bold);
            t.DatoY = 55;
            t.UnitText = unidad;
            t.UnitColor = Color.Black;
            t.UnitFont = new Font("Arial", 14f, FontStyle.Bold);
            t.UnitY = 72;
            t.MargenDatoUnit = 1;
            Controls.Add(t);
            return t;
        }

        private void MostrarSecciones()
        {
            for (int i = 0; i < tAncho.Length; i++)
            {
                // Widths beyond the count are only hidden, so their values survive and reappear if
                // the count grows again.
                tAncho[i].Visible = i < BackInfo.SectionsCount;
            }
        }

        private void tCantidad_Click(object sender, EventArgs e)
        {
            if (tCantidad.EditNumber("Ingrese Valor", tCantidad.Dato))
            {
                int n;
                // EditNumber already rejects text that is not a number. This check also rejects
                // fractions such as 2.5 and counts outside 1 to 7.
                if (int.TryParse(tCantidad.Dato, out n) && n >= 1 && n <= tAncho.Length)
                {
                    BackInfo.SectionsCount = n;
                }
                else
                {
                    Msg.MostrarOK(BackInfo.Idioma, 75, 7); // numero incorrecto
                }
                tCantidad.Dato = BackInfo.SectionsCount.ToString();
                MostrarSecciones();
            }
        }

        private void tAncho_Click(object sender, EventArgs e)
        {
            TeclaConfIbTd t = (TeclaConfIbTd)sender;
            // One handler serves all seven width keys, and the key's place in tAncho picks which
            // width it edits.
            int i = Array.IndexOf(tAncho, t);
            if (t.EditNumber("Ingrese Valor", t.Dato))
            {
                float ancho;
                if (float.TryParse(t.Dato, out ancho))
                {
                    BackInfo.SectionsLength[i] = ancho;
                }
                else
                {
                    Msg.MostrarOK(BackInfo.Idioma, 75, 7); // numero incorrecto
                }
                // The width is stored at full precision but shown with two decimals, so 3.456
                // displays as 3.46.
                t.Dato = BackInfo.SectionsLength[i].ToString("0.00");
            }
        }

        private void tAtras_Click(object sender, EventArgs e)
        {
            BackInfo.SaveToRegistry();
            Close();
        }
    }
}
