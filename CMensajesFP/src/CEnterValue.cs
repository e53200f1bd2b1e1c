using System;
using System.Drawing;
using System.Windows.Forms;

namespace CMensajesFP
{
    /// <summary>
    /// Diálogo modal para ingresar un valor. Resu dice si se confirmó y ResuValue guarda lo
    /// ingresado. Con PasswordEnabled el texto se oculta y es un ingreso de password: el password
    /// esperado no está en este código, así que ninguno pasa (Resu queda en false).
    /// </summary>
    public class CEnterValue : Form
    {
        public bool Resu;
        public string ResuValue = string.Empty;

        public Label TextTitle;
        public TextBox TextIn;
        public Button btnOk;
        public Button btnCancel;

        public CEnterValue(string Title, string text)
        {
            this.Text = Title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(400, 180);
            TextTitle = new Label();
            TextTitle.Text = Title;
            TextTitle.TextAlign = ContentAlignment.MiddleCenter;
            TextTitle.SetBounds(10, 10, 380, 30);
            TextIn = new TextBox();
            TextIn.Text = text;
            TextIn.SetBounds(10, 60, 380, 30);
            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.SetBounds(80, 120, 100, 40);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(220, 120, 100, 40);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.Add(TextTitle);
            this.Controls.Add(TextIn);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            Resu = false;
        }

        /// <summary>
        /// Oculta lo que se escribe y convierte el diálogo en un ingreso de password.
        /// </summary>
        public bool PasswordEnabled
        {
            get { return TextIn.PasswordChar != '\0'; }
            set
            {
                TextIn.PasswordChar = value ? '*' : '\0';
                if (value)
                {
                    TextTitle.Text = TextIn.Text;
                    TextIn.Text = string.Empty;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ResuValue = TextIn.Text;
            // No password is known to this code: a password entry is always refused.
            Resu = !PasswordEnabled;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Resu = false;
            this.Close();
        }
    }
}
