/*
 * Shows a settings screen with two value keys, section width and percentage of sections over
 * width, backed by the shared BackInfoV10.BackInfo settings that are read from and written to the
 * registry. The width key saves, hides this form's controls, runs the LoadWidthSections dialog
 * modally, then reloads the registry and shows the controls again. The percentage key edits the
 * value in place and saves on every press. TeclaABorrar saves and closes the form.
 */
using System;

namespace ProgramInstaller {
    using System.IO;
    using System.Windows.Forms;
    
    
    public class BarraPulverizadora : System.Windows.Forms.Form {
        
        /// <summary>
        /// Stays null here because InitializeComponent never assigns it, which is why Dispose
        /// checks it first.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private _TeclaFPSimple.TeclaFPSimple TeclaABorrar;
        
        private _TeclaConfIbTd.TeclaConfIbTd teclaConf_Ancho;
        
        private _TeclaConfIbTd.TeclaConfIbTd teclaConf_Pocentage;
        
        private string FicheroEjecutar;
        
        public BarraPulverizadora(int Idioma) {
            InitializeComponent();
            
            string sDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            FicheroEjecutar = sDirectory + "\\EditSectionsWidth.exe";
            BackInfoV10.BackInfo.GetInfoFromRegistry();
            
            // Only direct child controls get the language; nested controls are not visited.
            foreach(Control cont in Controls) {
                if (cont is _TeclaConfIbTd.TeclaConfIbTd) {
                    ((_TeclaConfIbTd.TeclaConfIbTd)cont).Idioma = Idioma;
                }
                if (cont is _TeclaConfIbTdCo.TeclaConfIbTdCo) {
                    ((_TeclaConfIbTdCo.TeclaConfIbTdCo)cont).Idioma = Idioma;
                }
            }

            // Centres the form on an 800x480 screen. For example, a form 396 pixels wide gets x =
            // (800 - 396) / 2 = 202.
            Location = new System.Drawing.Point((800 - Width) / 2, (480 - Height) / 2);

            // Must follow GetInfoFromRegistry so it shows the stored value. "F2" gives two
            // decimals, so 12.5 shows as "12.50".
            teclaConf_Pocentage.Dato = BackInfoV10.BackInfo.SectionsOverPorcent.ToString("F2");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarraPulverizadora));
            this.TeclaABorrar = new _TeclaFPSimple.TeclaFPSimple();
            this.teclaConf_Ancho = new _TeclaConfIbTd.TeclaConfIbTd();
            this.teclaConf_Pocentage = new _TeclaConfIbTd.TeclaConfIbTd();
            this.SuspendLayout();
            // 
            // TeclaABorrar
            //             
            this.TeclaABorrar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.TeclaABorrar.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaABorrar.ImageBack0")));
            this.TeclaABorrar.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("TeclaABorrar.ImageBack")));
            this.TeclaABorrar.Location = new System.Drawing.Point(5, 127);
            this.TeclaABorrar.Name = "TeclaABorrar";
            this.TeclaABorrar.Size = new System.Drawing.Size(70, 70);
            this.TeclaABorrar.TabIndex = 21;
            this.TeclaABorrar.Click += new System.EventHandler(this.TeclaABorrar_Click);
            // 
            // teclaConf_Ancho
            // 
            this.teclaConf_Ancho.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.teclaConf_Ancho.Dato = "";
            this.teclaConf_Ancho.DatoColor = System.Drawing.Color.Black;
            this.teclaConf_Ancho.DatoFont = new System.Drawing.Font("Microsoft Sans Serif", 28f, System.Drawing.FontStyle.Bold);
            this.teclaConf_Ancho.DatoY = 55;
            this.teclaConf_Ancho.Idioma = -1;
            this.teclaConf_Ancho.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("teclaConf_Ancho.ImageBack0")));
            this.teclaConf_Ancho.Location = new System.Drawing.Point(5, 0);
            this.teclaConf_Ancho.MargenDatoUnit = 1;
            this.teclaConf_Ancho.Name = "teclaConf_Ancho";
            this.teclaConf_Ancho.Size = new System.Drawing.Size(190, 116);
            this.teclaConf_Ancho.TabIndex = 52;
            this.teclaConf_Ancho.Title0Color = System.Drawing.Color.White;
            this.teclaConf_Ancho.Title0Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, System.Drawing.FontStyle.Bold);
            this.teclaConf_Ancho.Title0Num = 70;
            this.teclaConf_Ancho.Title0Text = "БШФЊВюЕжЦЬПэ";
            this.teclaConf_Ancho.Title0Y = 12;
            this.teclaConf_Ancho.Title1Color = System.Drawing.Color.White;
            this.teclaConf_Ancho.Title1Enabled = false;
            this.teclaConf_Ancho.Title1Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
            this.teclaConf_Ancho.Title1Num = -1;
            this.teclaConf_Ancho.Title1Text = "SectionsWidth";
            this.teclaConf_Ancho.Title1Y = 25;
            this.teclaConf_Ancho.UnitColor = System.Drawing.Color.Black;
            this.teclaConf_Ancho.UnitFont = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
            this.teclaConf_Ancho.UnitNum = -1;
            this.teclaConf_Ancho.UnitText = "";
            this.teclaConf_Ancho.UnitY = 72;
            this.teclaConf_Ancho.Click += new System.EventHandler(this.teclaConf_Ancho_Click);
            // 
            // teclaConf_Pocentage
            // 
            this.teclaConf_Pocentage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.teclaConf_Pocentage.Dato = "0";
            this.teclaConf_Pocentage.DatoColor = System.Drawing.Color.Black;
            this.teclaConf_Pocentage.DatoFont = new System.Drawing.Font("Microsoft Sans Serif", 28f, System.Drawing.FontStyle.Bold);
            this.teclaConf_Pocentage.DatoY = 55;
            this.teclaConf_Pocentage.Idioma = -1;
            this.teclaConf_Pocentage.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("teclaConf_Pocentage.ImageBack0")));
            this.teclaConf_Pocentage.Location = new System.Drawing.Point(201, 0);
            this.teclaConf_Pocentage.MargenDatoUnit = 1;
            this.teclaConf_Pocentage.Name = "teclaConf_Pocentage";
            this.teclaConf_Pocentage.Size = new System.Drawing.Size(190, 116);
            this.teclaConf_Pocentage.TabIndex = 53;
            this.teclaConf_Pocentage.Title0Color = System.Drawing.Color.White;
            this.teclaConf_Pocentage.Title0Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, System.Drawing.FontStyle.Bold);
            this.teclaConf_Pocentage.Title0Num = 71;
            this.teclaConf_Pocentage.Title0Text = "Sections % over width";
            this.teclaConf_Pocentage.Title0Y = 12;
            this.teclaConf_Pocentage.Title1Color = System.Drawing.Color.White;
            this.teclaConf_Pocentage.Title1Enabled = false;
            this.teclaConf_Pocentage.Title1Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
            this.teclaConf_Pocentage.Title1Num = -1;
            this.teclaConf_Pocentage.Title1Text = "SectionsWidth";
            this.teclaConf_Pocentage.Title1Y = 25;
            this.teclaConf_Pocentage.UnitColor = System.Drawing.Color.Black;
            this.teclaConf_Pocentage.UnitFont = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
            this.teclaConf_Pocentage.UnitNum = -1;
            this.teclaConf_Pocentage.UnitText = "%";
            this.teclaConf_Pocentage.UnitY = 72;
            this.teclaConf_Pocentage.Click += new System.EventHandler(this.teclaConf_Pocentage_Click);
            // 
            // BarraPulverizadora
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(396, 203);
            this.ControlBox = false;
            this.Controls.Add(this.teclaConf_Pocentage);
            this.Controls.Add(this.teclaConf_Ancho);
            this.Controls.Add(this.TeclaABorrar);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.Name = "BarraPulverizadora";
            this.Text = "BarraPulverizadora";
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Saves all of BackInfo and closes. With ControlBox false, this key is the only way to
        /// leave the screen.
        /// </summary>
        private void TeclaABorrar_Click(object sender, System.EventArgs e) {
            BackInfoV10.BackInfo.SaveToRegistry();
            Close();
        }
        
        private void teclaConf_Ancho_Click(object sender, System.EventArgs e) {
            // Saves first so the editor starts from the values held here. After the dialog closes,
            // the settings are read back so this screen picks up what the editor stored.
            BackInfoV10.BackInfo.SaveToRegistry();
            // Hiding the keys and turning the background black leaves a plain screen behind the
            // modal dialog. ClearScreen(true) below undoes both.
            ClearScreen(false);
            _LoadWidthSections.LoadWidthSections Conf = new _LoadWidthSections.LoadWidthSections();
            // ShowDialog blocks until the dialog closes, so the registry reload below runs only
            // after the editor is done.
            Conf.ShowDialog();
            Conf.Close();
            BackInfoV10.BackInfo.GetInfoFromRegistry();
            ClearScreen(true);
        }

        /// <summary>
        /// Hides every control while another screen is shown. Passing true restores the Navy
        /// background set in InitializeComponent.
        /// </summary>
        private void ClearScreen(bool visible)
        {
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                // Applies to every direct child, the exit key included, so the whole screen goes
                // blank or comes back together.
                control.Visible = visible;
            }
            if (visible)
            {
                this.BackColor = System.Drawing.Color.Navy;
            }
            else
            {
                this.BackColor = System.Drawing.Color.Black;
            }
        }
        
        private void teclaConf_Pocentage_Click(object sender, System.EventArgs e) {
            if (teclaConf_Pocentage.EditNumber("Percentage of sections per width", teclaConf_Pocentage.Dato)) {
                // Only an accepted edit changes the value. Convert.ToSingle parses with the
                // current culture and throws on text that is not a number.
                BackInfoV10.BackInfo.SectionsOverPorcent = Convert.ToSingle(teclaConf_Pocentage.Dato);
            }           
            // Saves even when the edit was cancelled, so each press writes the current BackInfo to
            // the registry.
            BackInfoV10.BackInfo.SaveToRegistry();
        }
    }
}
