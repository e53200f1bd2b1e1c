/*
 * Implements a two-page settings screen whose fields mirror the shared BackInfoV10.BackInfo
 * object, which the form loads from the registry and saves back to it. The constructor loads the
 * settings, fills the fields through UpdateTeclas and brings the page held in pagina to the front.
 * Click handlers either edit one setting in place or open a modal dialog. Around a dialog,
 * ChangePaginas(false) hides the form's controls and ChangePaginas(true) brings them back. Several
 * handlers save the settings before a dialog and reload them after it, so the form and the dialog
 * work from the same registry values. Leaving through Atras_Click, or starting the updater or
 * GPSCar, saves the settings and closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CWinceSpecial;
using _CPorts;
using _TeclaFPSimple;
using System.IO;
using System.Diagnostics;
using CMensajesFP;
using System.Reflection;
using _TeclaConfIbTd;
using _TeclaConfIbTdCo;


namespace ProgramInstaller
{
    public partial class Cliente : Form
	{
        public bool UpdateSoft;

        private CTalkBar talkBar = new CTalkBar();
        /// <summary>
        /// Sum of all section lengths, recomputed by UpdateTeclas each time sections are in use.
        /// </summary>
        private float anchoTotal;
        /// <summary>
        /// Index of the page in front, either 0 or 1. ChangePantallas_Click toggles it and
        /// Atras_Click stores it in ProInsPage.
        /// </summary>
        private int pagina;
        private Mensaje mensaje;
        private string versionAplicacion;
        private string textoAux;
        private string pathAplicacion;
        /// <summary>
        /// Factors CambiarSize multiplies the form's width and height by.
        /// </summary>
        private SizeF escalaForm = default(SizeF);
        /// <summary>
        /// Factors CambiarSize multiplies each key control's position and size by.
        /// </summary>
        private SizeF escalaControles = default(SizeF);

        public Cliente(String Version)
        {
            InitializeComponent();

            this.pathAplicacion = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            this.mensaje = new Mensaje();

            // Settings must be loaded before UpdateTeclas below reads them.
            BackInfoV10.BackInfo.GetInfoFromRegistry();

            this.Visible = false;

            this.versionAplicacion = Version;

            this.talkBar.Hide();

            this.UpdateTeclas();
            
            this.vAplicaVersion.Dato = Version;

            // Nothing has set pagina yet, so it is still 0: the first page is brought forward and
            // the title reads "1/2".
            switch (this.pagina)
            {
                case 0:
                    this.pPagina1.BringToFront();
                    this.Text = "1/2";
                    break;
                case 1:
                    this.pPagina2.BringToFront();
                    this.Text = "2/2";
                    break;
            }

            // The image is loaded only when the file exists in the application's folder. Otherwise
            // a message box reports it and no image is assigned.
            if (File.Exists(this.pathAplicacion + "\\FalseMessage.txt"))
            {
               this.pFalseMessage.Image = new Bitmap(Path.Combine(this.pathAplicacion, "FalseMessage.txt"));
            }
            else
            {
                MessageBox.Show("Error false Message", "IbTd");
            }
        }

        /// <summary>
        /// Multiplies the form's size by escalaForm and the bounds of each direct child of the
        /// three key types by escalaControles. Casting truncates, so Left 101 with a factor of 0.75
        /// gives 75.75 and becomes 75. Controls nested inside other containers, such as the page
        /// panels, are not visited.
        /// </summary>
        private void CambiarSize()
        {
            this.Width = (int)(this.escalaForm.Width * this.Width);
            this.Height = (int)(this.escalaForm.Height * this.Height);

            foreach (Control ctr in this.Controls)
            {
                if (ctr is TeclaConfIbTd) 
                {
                    ((TeclaConfIbTd)ctr).Left = (int)(((TeclaConfIbTd)ctr).Left * this.escalaControles.Width);
                    ((TeclaConfIbTd)ctr).Top = (int)(((TeclaConfIbTd)ctr).Top * this.escalaControles.Height);
                    ((TeclaConfIbTd)ctr).Height = (int)(((TeclaConfIbTd)ctr).Height * this.escalaControles.Height);
                    ((TeclaConfIbTd)ctr).Width = (int)(((TeclaConfIbTd)ctr).Width * this.escalaControles.Width);
                }

                if (ctr is TeclaConfIbTdCo)
                {
                    ((TeclaConfIbTdCo)ctr).Left = (int)(((TeclaConfIbTdCo)ctr).Left * this.escalaControles.Width);
                    ((TeclaConfIbTdCo)ctr).Top = (int)(((TeclaConfIbTdCo)ctr).Top * this.escalaControles.Height);
                    ((TeclaConfIbTdCo)ctr).Height = (int)(((TeclaConfIbTdCo)ctr).Height * this.escalaControles.Height);
                    ((TeclaConfIbTdCo)ctr).Width = (int)(((TeclaConfIbTdCo)ctr).Width * this.escalaControles.Width);
                }
                
                if (ctr is TeclaFPSimple) 
                {
                    ((TeclaFPSimple)ctr).Left = (int)(((TeclaFPSimple)ctr).Left * this.escalaControles.Width);
                    ((TeclaFPSimple)ctr).Top = (int)(((TeclaFPSimple)ctr).Top * this.escalaControles.Height);
                    ((TeclaFPSimple)ctr).Height = (int)(((TeclaFPSimple)ctr).Height * this.escalaControles.Height);
                    ((TeclaFPSimple)ctr).Width = (int)(((TeclaFPSimple)ctr).Width * this.escalaControles.Width);
                }
            }
      }

        #region Language Utils
        

        /// <summary>
        /// Actualizados de las leyendas de las teclas en funcion del idioma.
        /// </summary>
        public void UpdateTeclas()
        {
            // Update ancho labor
            if (BackInfoV10.BackInfo.SectionsToUse)
            {
                // Reset before summing, so repeated calls do not add onto the previous total. For
                // example, sections of 2.5, 3.0 and 2.5 give 8.0, shown as "8.0" with the current
                // culture's decimal separator.
                this.anchoTotal = 0.0f;

                for (int i = 0; i < BackInfoV10.BackInfo.SectionsCount; i++)
                {
                    this.anchoTotal = this.anchoTotal + BackInfoV10.BackInfo.SectionsLength[i];
                }

                this.tAnchoLabor.Dato = this.anchoTotal.ToString("0.0");
            }
            else
            {
                // Without sections, the stored width is shown instead of a sum.
                this.tAnchoLabor.Dato = BackInfoV10.BackInfo.AnchoLabor.ToString("0.0");
            }

            tTrabajarAccion.ImageIconoSelect = BackInfoV10.BackInfo.ModoTrabajoBarra;

            this.tHoraAjusteGPS.Dato = BackInfoV10.BackInfo.HoraAjusteGPS.ToString();
            this.tHoraAjusteDevice.Dato = BackInfoV10.BackInfo.HoraAjusteDevice.ToString();
            // Idioma values 0 to 3 each get a label. Any other value leaves the previous text in
            // place.
            switch (BackInfoV10.BackInfo.Idioma) 
            {
                case 0:
                    this.tInformacion.Dato = "Castellano";
                    break;
                case 1:
                    this.tInformacion.Dato = "Portugues";
                    break;
                case 2:
                    this.tInformacion.Dato = "Ingles";
                    break;
                case 3:
                    this.tInformacion.Dato = "English";
                    break;
            }
            
            // Only direct children of each page panel get the new language, so each page needs its
            // own loop.
            foreach (Control ctr in this.pPagina1.Controls)
            {
                if (ctr is TeclaConfIbTd) 
                {
                    ((TeclaConfIbTd)ctr).Idioma = BackInfoV10.BackInfo.Idioma;
                }

                if (ctr is TeclaConfIbTdCo)
                {
                    ((TeclaConfIbTdCo)ctr).Idioma = BackInfoV10.BackInfo.Idioma;
                }
            }

            foreach (Control ctr in this.pPagina2.Controls)
            {
                if (ctr is TeclaConfIbTd)
                {
                    ((TeclaConfIbTd)ctr).Idioma = BackInfoV10.BackInfo.Idioma;
                }

                if (ctr is TeclaConfIbTdCo)
                {
                    ((TeclaConfIbTdCo)ctr).Idioma = BackInfoV10.BackInfo.Idioma;
                }
            }
        }
        #endregion
        #region Eventos
        
        /// <summary>
        /// Cerrar Configuraciones
        /// </summary>
        private void Atras_Click(Object Sender, EventArgs e)
        {
            // Records the current page and persists every pending in-place edit before the form
            // closes.
            BackInfoV10.BackInfo.ProInsPage = this.pagina;
            BackInfoV10.BackInfo.SaveToRegistry();
            this.Close();
		}

        /// <summary>
        /// The width can be edited only when it is not derived from sections. Otherwise
        /// UpdateTeclas would replace it with the section sum.
        /// </summary>
        private void AnchoLabor_Click(Object Sender, EventArgs e)
        {
            if (!BackInfoV10.BackInfo.SectionsToUse)
            {
                if (this.tAnchoLabor.EditNumber("Ingrese Valor", this.tAnchoLabor.Dato))
                {
                    // The new value is read back from the field text after EditNumber returns
                    // true. It is not saved here; it reaches the registry on the next
                    // SaveToRegistry call.
                    BackInfoV10.BackInfo.AnchoLabor = Convert.ToDouble(this.tAnchoLabor.Dato);
                }
            }
        }

        private void Barpul_Click(Object Sender, EventArgs e)
        {
            // Saves first: the dialog rereads the registry when it opens.
            BackInfoV10.BackInfo.SaveToRegistry();

            // Controls stay hidden while the dialog is open and are restored once it returns.
            this.ChangePaginas(false);

            BarraPulverizadora aux = new BarraPulverizadora(BackInfoV10.BackInfo.Idioma);

            aux.ShowDialog();
            aux.Close();

            // Reloading brings whatever the dialog saved to the registry into this form, and
            // UpdateTeclas then refreshes the displayed values.
            BackInfoV10.BackInfo.GetInfoFromRegistry();
            this.UpdateTeclas();

            this.ChangePaginas(true);
        }

        private void Trabaccion_Click(Object Sender, EventArgs e)
        {
            // Toggles the work mode, and the icon follows the new state at once. The change is
            // saved only by a later SaveToRegistry call.
            BackInfoV10.BackInfo.ModoTrabajoBarra = !BackInfoV10.BackInfo.ModoTrabajoBarra;
            this.tTrabajarAccion.ImageIconoSelect = BackInfoV10.BackInfo.ModoTrabajoBarra;
        }

        /// <summary>
        /// Unlike the other dialogs, this one is opened without saving the settings first or
        /// reloading them afterward.
        /// </summary>
        private void ModoOrientacion_Click(Object Sender, EventArgs e)
        {
            this.ChangePaginas(false);

            ModoOrientacion aux = new ModoOrientacion(BackInfoV10.BackInfo.Idioma);
            aux.ShowDialog();
            aux.Close();

            this.ChangePaginas(true);
        }
        
        private void OffsetAntena_Click(Object Sender, EventArgs e)
        {
            BackInfoV10.BackInfo.SaveToRegistry();

            this.ChangePaginas(false);

            OffsetAntenna aux = new OffsetAntenna(BackInfoV10.BackInfo.Idioma);

            aux.ShowDialog();
            aux.Close();

            // The settings are reloaded, but UpdateTeclas is not called, so the fields keep their
            // earlier text.
            BackInfoV10.BackInfo.GetInfoFromRegistry();

            this.ChangePaginas(true);
        }

        private void PantallaTool_Click(Object Sender, EventArgs e)
        {
            this.ChangePaginas(false);

            PantallaTool aux = new PantallaTool(BackInfoV10.BackInfo.Idioma);
            aux.ShowDialog();
            aux.Close();

            this.ChangePaginas(true);
        }

        private void ConfiguracionFab_Click(Object Sender, EventArgs e)
        {
            // A masked password prompt guards the Fabricante dialog. Its Resu flag decides whether
            // the dialog opens or an invalid-password message is shown.
            CEnterValue frm = new CEnterValue("Password", "Ingrese el password de FABRICANTE");
            frm.PasswordEnabled = true;
            frm.ShowDialog();
            if (frm.Resu)
            {
                // Pending edits are saved before Fabricante opens. They are reloaded afterward,
                // with the fields refreshed.
                BackInfoV10.BackInfo.SaveToRegistry();
                frm.Close();

                Fabricante aux = new Fabricante();
                aux.ShowDialog();
                aux.Close();
                BackInfoV10.BackInfo.GetInfoFromRegistry();
                this.UpdateTeclas();
            }
            else
            {
                frm.Close();
                this.mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma, Mensaje.Tipos.TIPO.PASSWORD_INVALIDO, Mensaje.Mensajes.MENSAJE.PASSWORD_INVALIDO);
            }
        }

        private void ClienteFab_Click(Object Sender, EventArgs e)
        {
            // A separate password prompt guards the Reventa dialog, which receives the application
            // version.
            CEnterValue frm = new CEnterValue("Password", "Ingrese el password de MENU CONFIG");
            frm.PasswordEnabled = true;
            frm.ShowDialog();
            if (frm.Resu)
            {
                frm.Close();
                
                BackInfoV10.BackInfo.SaveToRegistry();

                Reventa aux = new Reventa(this.versionAplicacion);
                aux.ShowDialog();
                aux.Close();

                // When the dialog has requested an application update, the current page is stored
                // and saved, and the form is hidden. The reload and refresh below still run in
                // either case.
                if (BackInfoV10.BackInfo.ToUpdateApplication)
                {
                    BackInfoV10.BackInfo.ProInsPage = this.pagina;
                    BackInfoV10.BackInfo.SaveToRegistry();
                    this.Visible = false;
                }
                
                BackInfoV10.BackInfo.GetInfoFromRegistry();
                this.UpdateTeclas();

                
            }
            else
            {
                frm.Close();
                this.mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma, Mensaje.Tipos.TIPO.PASSWORD_INVALIDO, Mensaje.Mensajes.MENSAJE.PASSWORD_INVALIDO);
            }

        }
        
        private void InformacionL_Click(Object Sender, EventArgs e)
        {
            // Cycles the language 0 → 1 → 2 → 3 → 0. For example, 3 + 1 = 4 is above 3 and wraps
            // to 0.
            BackInfoV10.BackInfo.Idioma = BackInfoV10.BackInfo.Idioma + 1;
            if (BackInfoV10.BackInfo.Idioma > 3) 
            {
                BackInfoV10.BackInfo.Idioma = 0;
            }

            // Same labels as in UpdateTeclas, repeated so that only the language changes, without
            // recomputing the width or hour fields.
            switch (BackInfoV10.BackInfo.Idioma)
            {
                case 0:
                    this.tInformacion.Dato = "Castellano";
                    break;
                case 1:
                    this.tInformacion.Dato = "Portugues";
                    break;
                case 2:
                    this.tInformacion.Dato = "Ingles";
                    break;
                case 3:
                    this.tInformacion.Dato = "English";
                    break;
            }

            foreach (Control ctr in this.pPagina1.Controls)
            {
                if (ctr is TeclaConfIbTd) 
                {
                    ((TeclaConfIbTd)ctr).Idioma = BackInfoV10.BackInfo.Idioma;
                }

                if (ctr is TeclaConfIbTdCo)
                {
                    ((TeclaConfIbTdCo) ctr).Idioma = BackInfoV10.BackInfo.Idioma;
                }

            }
            
            foreach (Control ctr in this.pPagina2.Controls)
            {
                if (ctr is TeclaConfIbTd)
                {
                    ((TeclaConfIbTd)ctr).Idioma = BackInfoV10.BackInfo.Idioma;
                }

                if (ctr is TeclaConfIbTdCo)
                {
                    ((TeclaConfIbTdCo)ctr).Idioma = BackInfoV10.BackInfo.Idioma;
                }
            }

            // Unlike the other in-place edits, a language change is persisted immediately.
            BackInfoV10.BackInfo.SaveToRegistry();
        }

        /// <summary>
        /// After confirmation, starts the installer executable and sets ToUpdateApplication before
        /// saving and closing. PathRunApplication is joined to the file name without a separator,
        /// so it must already end with one.
        /// </summary>
        private void UpdatePrograma_Click(Object Sender, EventArgs e)
        {
            try
            {
                if (this.mensaje.MostrarSiNo(BackInfoV10.BackInfo.Idioma, Mensaje.Tipos.TIPO.CONFIG_PANTALLA, Mensaje.Mensajes.MENSAJE.INICIAR_UPDATE))
                {
                    if (File.Exists(BackInfoV10.BackInfo.PathRunApplication + "ProgramInstallerFP.exe"))
                    {
                        Process p = new Process();
                        p.StartInfo.FileName = BackInfoV10.BackInfo.PathRunApplication + "ProgramInstallerFP.exe";
                        p.Start();

                        BackInfoV10.BackInfo.ToUpdateApplication = true;
                        BackInfoV10.BackInfo.SaveToRegistry();
                        this.Close();

                    }
                    else
                    {
                        this.mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma, Mensaje.Tipos.TIPO.UPDATE_PROGRAMA, Mensaje.Mensajes.MENSAJE.FALTA_UPDATE);
                    }
                }
            }
            catch
            {
                this.mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma, Mensaje.Tipos.TIPO.UPDATE_PROGRAMA, Mensaje.Mensajes.MENSAJE.UPDATE_FALLO);
            }
        }

        /// <summary>
        /// Shows the overlay centered on the primary screen. For example, an 800-pixel-wide screen
        /// and a 400-pixel-wide overlay give x = (800 − 400) / 2 = 200.
        /// </summary>
        private void PantallaOn_Click(Object Sender, EventArgs e)
        {
            this.pFalseMessage.Visible = true;
            this.pFalseMessage.BringToFront();
            this.pFalseMessage.Location = new Point(
                (Screen.PrimaryScreen.Bounds.Width - this.pFalseMessage.Width) / 2, 
                (Screen.PrimaryScreen.Bounds.Height - this.pFalseMessage.Height) / 2);

        }

        /// <summary>
        /// Same confirm-check-launch sequence as the update handler, but for GPSCar on DriveSD.
        /// Here the flag set is ToRunGpsCar.
        /// </summary>
        private void GPSCar_Click(Object Sender, EventArgs e)
        {
            try
            {
                if (this.mensaje.MostrarSiNo(BackInfoV10.BackInfo.Idioma, Mensaje.Tipos.TIPO.GPSCAR, Mensaje.Mensajes.MENSAJE.GPSCAR_INICIAR))
                {
                    if (File.Exists(BackInfoV10.BackInfo.DriveSD + "GPSCar.exe"))
                    {
                        Process p = new Process();
                        p.StartInfo.FileName = BackInfoV10.BackInfo.DriveSD + "GPSCar.exe";
                        p.Start();

                        BackInfoV10.BackInfo.ToRunGpsCar = true;
                        BackInfoV10.BackInfo.SaveToRegistry();
                        this.Close();
                    }
                    else
                    {
                        this.mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma, Mensaje.Tipos.TIPO.GPSCAR, Mensaje.Mensajes.MENSAJE.FALTA_UPDATE);
                    }
                }
            }
            catch
            {
                this.mensaje.MostrarOK(BackInfoV10.BackInfo.Idioma, Mensaje.Tipos.TIPO.GPSCAR, Mensaje.Mensajes.MENSAJE.GPSCAR_ERROR);
            }
        }

        /// <summary>
        /// Every repaint moves the form back to the screen's top-left corner.
        /// </summary>
        private void Cliente_Paint(object sender, PaintEventArgs e)
        {
            this.Location = new Point(0, 0);
        }

        /// <summary>
        /// Shows or hides every direct child of the form and sets the background to Navy when shown
        /// or Black when hidden.
        /// </summary>
        private void ChangePaginas(bool Value)
        {
            foreach (Control ctr in this.Controls)
            {
                ctr.Visible = Value;
            }

            if (Value)
            {
                this.BackColor = Color.Navy;
            }
            else
            {
                this.BackColor = Color.Black;
            }

            // The overlay ends up hidden in both cases, even though the loop above made it visible
            // when Value is true.
            this.pFalseMessage.Visible = false;
        }

        /// <summary>
        /// Tapping the overlay dismisses it.
        /// </summary>
        private void pFalseMessage_Click(object sender, EventArgs e)
        {
            this.pFalseMessage.Visible = false;
        }

        private void vHoraAjusteGPS_Click(object sender, EventArgs e)
        {
            // Works like the width edit: the value is stored in BackInfo only after EditNumber
            // returns true, and is not saved here.
            if (this.tHoraAjusteGPS.EditNumber(
                "Ingrese Valor", 
                this.tHoraAjusteGPS.Dato))
            {
                BackInfoV10.BackInfo.HoraAjusteGPS = Convert.ToDouble(this.tHoraAjusteGPS.Dato);
            }
        }

        private void vHoraAjusteDevice_Click(object sender, EventArgs e)
        {
            // Same edit pattern as the GPS hour, applied to the device hour.
            if (this.tHoraAjusteDevice.EditNumber(
                "Ingrese Valor",
                this.tHoraAjusteDevice.Dato))
            {
                BackInfoV10.BackInfo.HoraAjusteDevice= Convert.ToDouble(this.tHoraAjusteDevice.Dato);
            }
        }

        private void ChangePantallas_Click(object sender, EventArgs e)
        {
            // Toggles between the two pages: 0 becomes 1, and 1 becomes 2, which wraps back to 0.
            this.pagina++;
            if (this.pagina > 1)
            {
                this.pagina = 0;
            }

            switch (this.pagina)
            {
                case 0:
                    this.pPagina1.BringToFront();
                    this.Text = "1/2";
                    break;
                case 1:
                    this.pPagina2.BringToFront();
                    this.Text = "2/2";
                    break;
            }
        }

        #endregion
    }
}
