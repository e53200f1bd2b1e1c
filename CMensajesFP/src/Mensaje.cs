/*
 * Shows program messages as modal dialogs built on CMensajeOK. Each public overload turns its type
 * and message into strings and passes them to a private helper: enum names for the enum overloads,
 * invariant-culture digits for the int ones. That helper shows the dialog, waits for it to close
 * and disposes it. The yes/no helper reuses the same dialog. It turns OK into a Yes button, adds a
 * No button and reports whether Yes closed the dialog.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CMensajesFP
{
    /// <summary>
    /// Mensajes del programa por idioma, tipo y número. Los textos de los mensajes no están en
    /// este código: se muestran el nombre del tipo y del mensaje, o sus números.
    /// </summary>
    public class Mensaje
    {
        public class Tipos
        {
            public enum TIPO
            {
                CONFIG_PANTALLA,
                GPSCAR,
                PASSWORD_INVALIDO,
                UPDATE_PROGRAMA
            }
        }

        public class Mensajes
        {
            public enum MENSAJE
            {
                FALTA_UPDATE,
                GPSCAR_ERROR,
                GPSCAR_INICIAR,
                INICIAR_UPDATE,
                PASSWORD_INVALIDO,
                UPDATE_FALLO
            }
        }

        /// <summary>
        /// Mensaje de fallo de conexión con el puerto.
        /// </summary>
        public string falloConex = "falloConex";

        public string Mostrar(string mensaje)
        {
            return mensaje;
        }

        public void MostrarOK(int idioma, int tipo, int mensaje)
        {
            MostrarOK(Num(tipo), Num(mensaje));
        }

        /// <summary>
        /// For example, GPSCAR with GPSCAR_ERROR shows a dialog titled "GPSCAR" with the text
        /// "GPSCAR_ERROR".
        /// </summary>
        public void MostrarOK(int idioma, Tipos.TIPO tipo, Mensajes.MENSAJE mensaje)
        {
            MostrarOK(tipo.ToString(), mensaje.ToString());
        }

        public bool MostrarSiNo(int idioma, int tipo, int mensaje)
        {
            return MostrarSiNo(Num(tipo), Num(mensaje));
        }

        public bool MostrarSiNo(int idioma, Tipos.TIPO tipo, Mensajes.MENSAJE mensaje)
        {
            return MostrarSiNo(tipo.ToString(), mensaje.ToString());
        }

        private static string Num(int n)
        {
            return n.ToString(CultureInfo.InvariantCulture);
        }

        private void MostrarOK(string title, string text)
        {
            CMensajeOK M = new CMensajeOK(title, text);
            M.ShowDialog();
            M.Dispose();
        }

        /// <summary>
        /// A button's DialogResult makes ShowDialog return that value when it is pressed. Only Si
        /// yields true. No, Escape through CancelButton, and any other close all give false.
        /// </summary>
        private bool MostrarSiNo(string title, string text)
        {
            CMensajeOK M = new CMensajeOK(title, text);
            M.btnOk.Text = "Si";
            M.btnOk.DialogResult = DialogResult.Yes;
            // Moves Si to x 80, so it and No at x 220 sit side by side within the 400-wide dialog.
            M.btnOk.Left = 80;
            Button btnNo = new Button();
            btnNo.Text = "No";
            btnNo.DialogResult = DialogResult.No;
            btnNo.SetBounds(220, 130, 100, 40);
            M.Controls.Add(btnNo);
            M.CancelButton = btnNo;
            bool resu = M.ShowDialog() == DialogResult.Yes;
            M.Dispose();
            return resu;
        }
    }
}
