/*
 * Lets the user choose a color from a palette of twelve buttons, starting from a color given as
 * text such as "255-128-0". The current choice lives in ResuStringColor from the start. The
 * constructor parses the starting text, and each palette click rewrites the value through Mostrar,
 * together with the sample panel and its label. OK only sets ResuIsOk, so callers read
 * ResuStringColor after ShowDialog and use it only when ResuIsOk is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _SelectColor
{
    /// <summary>
    /// Selector de color modal. Se abre con un color en texto "R-G-B"; una tecla de la paleta
    /// lo cambia y OK lo confirma. Al cerrar, ResuIsOk dice si se confirmó y ResuStringColor
    /// guarda el color elegido como "R-G-B".
    /// </summary>
    public class SelectColor : Form
    {
        /// <summary>
        /// This stays false when the window is closed any way other than OK.
        /// </summary>
        public bool ResuIsOk;
        public string ResuStringColor;

        public Panel Muestra;
        public Label TextColor;
        public Button[] Paleta;
        public Button btnOk;
        public Button btnCancel;

        /// <summary>
        /// Each palette button takes one of these as its BackColor, and the click handler reads the
        /// color back from the button itself.
        /// </summary>
        private static readonly Color[] Colores =
        {
            Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255),
            Color.FromArgb(255, 255, 0), Color.FromArgb(0, 255, 255), Color.FromArgb(255, 0, 255),
            Color.FromArgb(255, 128, 0), Color.FromArgb(128, 0, 255), Color.FromArgb(0, 128, 0),
            Color.FromArgb(255, 255, 255), Color.FromArgb(128, 128, 128), Color.FromArgb(0, 0, 0)
        };

        /// <param name="rgb">El color de partida, "R-G-B"; los espacios alrededor no cuentan.</param>
        public SelectColor(string rgb)
        {
            ResuIsOk = false;
            ResuStringColor = rgb.Trim();
            this.Text = "Color";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(400, 300);
            Muestra = new Panel();
            Muestra.SetBounds(10, 10, 180, 40);
            Muestra.BorderStyle = BorderStyle.FixedSingle;
            TextColor = new Label();
            TextColor.SetBounds(200, 10, 190, 40);
            TextColor.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(Muestra);
            this.Controls.Add(TextColor);
            Paleta = new Button[Colores.Length];
            for (int i = 0; i < Colores.Length; i++)
            {
                Paleta[i] = new Button();
                Paleta[i].BackColor = Colores[i];
                // Buttons sit six to a row, 64 pixels apart. Button 7 goes to column 1, row 1, at
                // (74, 124).
                Paleta[i].SetBounds(10 + (i % 6) * 64, 60 + (i / 6) * 64, 58, 58);
                Paleta[i].Click += new EventHandler(Paleta_Click);
                this.Controls.Add(Paleta[i]);
            }
            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.SetBounds(80, 240, 100, 40);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(220, 240, 100, 40);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            // The text must hold at least three dash-separated integers from 0 to 255, or the
            // constructor throws. Any parts after the third are ignored.
            string[] s = ResuStringColor.Split('-');
            Mostrar(Color.FromArgb(Convert.ToInt32(s[0]), Convert.ToInt32(s[1]), Convert.ToInt32(s[2])));
        }

        private void Mostrar(Color c)
        {
            // This rewrites the text in canonical form, so "010-20-30" comes back as "10-20-30".
            ResuStringColor = c.R + "-" + c.G + "-" + c.B;
            Muestra.BackColor = c;
            TextColor.Text = ResuStringColor;
        }

        private void Paleta_Click(object sender, EventArgs e)
        {
            Mostrar(((Button)sender).BackColor);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ResuIsOk = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel does not restore the starting color: ResuStringColor keeps the last palette
            // choice, which is why ResuIsOk must be checked.
            ResuIsOk = false;
            this.Close();
        }
    }
}
