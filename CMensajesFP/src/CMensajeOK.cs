/*
 * Shows a fixed-size modal dialog built in code: a centred label above one button that closes the
 * form when clicked. The button is also the AcceptButton, so Enter closes the dialog too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CMensajesFP
{
    /// <summary>
    /// Mensaje modal con un título, un texto y la tecla OK.
    /// </summary>
    public class CMensajeOK : Form
    {
        public Label TextIn;
        public Button btnOk;

        /// <summary>
        /// Lays out a 400×180 client area. The label fills the top 380×110, and the 100×40 button
        /// is centred below it at x 150. Both controls are public, so Mensaje can restyle the
        /// dialog.
        /// </summary>
        public CMensajeOK(string Title, string text)
        {
            this.Text = Title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(400, 180);
            TextIn = new Label();
            TextIn.Text = text;
            TextIn.TextAlign = ContentAlignment.MiddleCenter;
            TextIn.SetBounds(10, 10, 380, 110);
            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.SetBounds(150, 130, 100, 40);
            btnOk.Click += new EventHandler(btnOk_Click);
            this.Controls.Add(TextIn);
            this.Controls.Add(btnOk);
            this.AcceptButton = btnOk;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
