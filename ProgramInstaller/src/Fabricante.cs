/*
 * Runs a settings screen built from touch keys, each bound to a field of the shared static
 * BackInfo store. The constructor builds the keys, loads BackInfo from the registry and copies the
 * values into the keys with UpdateTeclas. Clicking a numeric key opens its number editor; the
 * handler converts the entry, stores it in BackInfo and rejects bad text with a message. Other
 * keys open the port dialog, the colour picker or a further configuration screen. The registry is
 * written only by the exit key, so edits made here stay in memory until then.
 */
using System;
using BackInfoV10;
using CMensajesFP;
using System.Drawing;
using System.Windows.Forms;
using _TeclaFPSimple;
using _TeclaConfIbTd;
using _TeclaConfIbTdCo;
using _CPorts;
using _SelectColor;
using OtherConfigurations;

namespace ProgramInstaller
{
    public class Fabricante:Form
    {

        /// <summary>
        /// Shows the error message when an entered value cannot be converted; every numeric handler
        /// uses the same call.
        /// </summary>
        Mensaje Msg;

        public bool UpdateSoft = false;

        


        /// <summary>
        /// Both start at (0, 0) and FormResize multiplies by them as they stand, so they must be
        /// assigned before it runs.
        /// </summary>
        SizeF FactorForm = new SizeF();
        SizeF FactorTeclas = new SizeF();

        private System.ComponentModel.IContainer components;
        private _TeclaFPSimple.TeclaFPSimple Salir;
        private _TeclaConfIbTd.TeclaConfIbTd tConfigST1;
        private _TeclaConfIbTd.TeclaConfIbTd tConfigST2;
        private _TeclaConfIbTd.TeclaConfIbTd tConfigST5;
        private _TeclaConfIbTd.TeclaConfIbTd tconfigST4;
        private _TeclaConfIbTd.TeclaConfIbTd tconfigST3;
        private _TeclaConfIbTd.TeclaConfIbTd tconfigST6;
        private _TeclaConfIbTd.TeclaConfIbTd tconfigST7;
        /// <summary>
        /// t0 and t1 open dialogs instead of holding a number, so their Dato starts empty and
        /// UpdateTeclas never fills it.
        /// </summary>
        private _TeclaConfIbTd.TeclaConfIbTd t0;
        private _TeclaConfIbTd.TeclaConfIbTd t1;
        private _TeclaConfIbTd.TeclaConfIbTd tconfigST8;


        /// <summary>
        /// Until UpdateTeclas runs, each numeric key shows the designer text 0.0001.
        /// </summary>
        public Fabricante()
        {
            InitializeComponent();
            Msg = new Mensaje();
            // The registry is read before UpdateTeclas, which formats these values into the keys
            // created by InitializeComponent.
            BackInfo.GetInfoFromRegistry();

            UpdateTeclas();
        }

        /// <summary>
        /// Only direct children of the form that are one of the three key types are scaled; any
        /// other control keeps its size and place.
        /// </summary>
        void FormResize()
        {

            // FactorForm scales the form itself and FactorTeclas scales each key's position and
            // size. The int casts truncate, so with FactorTeclas at 1.25 a key at (205, 5) sized
            // 190x116 moves to (256, 6) and becomes 237x145.
            this.Width = (int)(FactorForm.Width * this.Width);
            this.Height = (int)(FactorForm.Height * this.Height);

            foreach (Control C in this.Controls)
            {
                if (C is TeclaConfIbTd)
                {
                    ((TeclaConfIbTd)C).Left = (int)(((TeclaConfIbTd)C).Left * FactorTeclas.Width);
                    ((TeclaConfIbTd)C).Top = (int)(((TeclaConfIbTd)C).Top * FactorTeclas.Height);
                    ((TeclaConfIbTd)C).Height = (int)(((TeclaConfIbTd)C).Height * FactorTeclas.Height);
                    ((TeclaConfIbTd)C).Width = (int)(((TeclaConfIbTd)C).Width * FactorTeclas.Width);
                }

                if (C is TeclaConfIbTdCo)
                {
                    ((TeclaConfIbTdCo)C).Left = (int)(((TeclaConfIbTdCo)C).Left * FactorTeclas.Width);
                    ((TeclaConfIbTdCo)C).Top = (int)(((TeclaConfIbTdCo)C).Top * FactorTeclas.Height);
                    ((TeclaConfIbTdCo)C).Height = (int)(((TeclaConfIbTdCo)C).Height * FactorTeclas.Height);
                    ((TeclaConfIbTdCo)C).Width = (int)(((TeclaConfIbTdCo)C).Width * FactorTeclas.Width);
                }

                if (C is TeclaFPSimple)
                {
                    ((TeclaFPSimple)C).Left = (int)(((TeclaFPSimple)C).Left * FactorTeclas.Width);
                    ((TeclaFPSimple)C).Top = (int)(((TeclaFPSimple)C).Top * FactorTeclas.Height);
                    ((TeclaFPSimple)C).Height = (int)(((TeclaFPSimple)C).Height * FactorTeclas.Height);
                    ((TeclaFPSimple)C).Width = (int)(((TeclaFPSimple)C).Width * FactorTeclas.Width);
                }
            }
        }

        /// <summary>
        /// Pushes the current language into every key, then shows the six numeric settings. The two
        /// timers are stored in 50 ms steps, so a stored TimerBar of 4 is shown as 200.
        /// </summary>
        public void UpdateTeclas()
        {
            // Only TeclaConfIbTd and TeclaConfIbTdCo keys take a language; the exit key is
            // skipped.
            foreach (Control C in this.Controls)
            {
                if (C is _TeclaConfIbTd.TeclaConfIbTd)
                {
                    ((_TeclaConfIbTd.TeclaConfIbTd)C).Idioma = BackInfo.Idioma;
                }

                if (C is _TeclaConfIbTdCo.TeclaConfIbTdCo)
                {
                    ((_TeclaConfIbTdCo.TeclaConfIbTdCo)C).Idioma = BackInfo.Idioma;
                }
            }

            tConfigST1.Dato = (BackInfo.TimerBar * 50).ToString();
            tConfigST2.Dato = (BackInfo.TimerShp * 50).ToString();
            tconfigST3.Dato = BackInfo.GradesAverageCount.ToString();
            tconfigST4.Dato = BackInfo.SpeedAverageCount.ToString();
            // "#0.0" keeps one decimal and at least one integer digit, so 3 shows as 3.0.
            tConfigST5.Dato = BackInfo.DesDistanceRectToPoint.ToString("#0.0");
            // Default float formatting, so unlike tConfigST5 there is no fixed decimal count: 0.5
            // shows as 0.5 and 2 as 2.
            tconfigST6.Dato = BackInfo.FactorSolapamiento.ToString();
        }

        #region TECLAS

        private void tSalir_Click(object sender, System.EventArgs e)
        {
            // ControlBox is off, so this key closes the screen and is the one place here where
            // settings are saved.
            BackInfo.SaveToRegistry();
            this.Close();
        }

        private void tConfigST1_Click(object sender, System.EventArgs e)
        {
            // The value is parsed only when EditNumber returns true; the entry is then read back
            // from Dato.
            if (tConfigST1.EditNumber(CIdiomasSim.Idiomas.TEXT_VALORTIEMPOBULBOSTART, tConfigST1.Dato))
            {
                try
                {
                    // Integer division keeps whole 50 ms steps, and the key is rewritten with the
                    // stored value, so 120 entered is stored as 2 and shown as 100. Entries under
                    // 50 become 0.
                    BackInfo.TimerBar = (Convert.ToInt32(tConfigST1.Dato) / 50);
                    tConfigST1.Dato = (BackInfo.TimerBar * 50).ToString();
                }
                catch
                {
                    // When conversion fails, the stored setting keeps its old value because the
                    // assignment never runs.
                    Msg.MostrarOK(BackInfo.Idioma, 75, 7); // numero incorrecto
                }
            }
        }

        private void tConfigST2_Click(object sender, System.EventArgs e)
        {
            if (tConfigST2.EditNumber(CIdiomasSim.Idiomas.TEXT_VALORTIEMPOBULBOSTART, tConfigST2.Dato))
            {
                try
                {
                    // Same 50 ms steps as the report timer: 175 is stored as 3 and shown as 150.
                    BackInfo.TimerShp = (Convert.ToInt32(tConfigST2.Dato) / 50);
                    tConfigST2.Dato = (BackInfo.TimerShp * 50).ToString();
                }
                catch
                {
                    Msg.MostrarOK(BackInfo.Idioma, 75, 7); // numero incorrecto
                }
            }
        }

        private void tConfigST5_Click(object sender, System.EventArgs e)
        {
            if (tConfigST5.EditNumber(CIdiomasSim.Idiomas.TEXT_VALORTIEMPOBULBOSTART, tConfigST5.Dato))
            {
                try
                {
                    // Stored exactly as entered with no range check. Convert.ToSingle follows the
                    // current culture, so the expected decimal separator depends on the machine
                    // settings.
                    BackInfo.DesDistanceRectToPoint = Convert.ToSingle(tConfigST5.Dato);
                }
                catch
                {
                    Msg.MostrarOK(BackInfo.Idioma, 75, 7); // numero incorrecto
                }
            }
        }
        private void tconfigST4_Click(object sender, System.EventArgs e)
        {
            if (tconfigST4.EditNumber(CIdiomasSim.Idiomas.TEXT_VALORTIEMPOBULBOSTART, tconfigST4.Dato))
            {
                try
                {
                    // Parsed as a whole number, so an entry such as 2.5 fails conversion and
                    // raises the error message.
                    BackInfo.SpeedAverageCount = Convert.ToInt32(tconfigST4.Dato);

                    // Values above 15 are cut to 15 and written back to the key. Other values are
                    // kept as entered.
                    if (BackInfo.SpeedAverageCount > 15)
                    {
                        BackInfo.SpeedAverageCount = 15;
                        tconfigST4.Dato = BackInfo.SpeedAverageCount.ToString();
                    }
                }
                catch
                {
                    Msg.MostrarOK(BackInfo.Idioma, 75, 7); // numero incorrecto
                }
            }
        }

        private void tconfigST3_Click(object sender, System.EventArgs e)
        {
            if (tconfigST3.EditNumber(CIdiomasSim.Idiomas.TEXT_VALORTIEMPOBULBOSTART, tconfigST3.Dato))
            {
                try
                {
                    // A value of 0 or below passes this check and is stored as entered.
                    BackInfo.GradesAverageCount = Convert.ToInt32(tconfigST3.Dato);

                    // Capped at 15 like the speed count, and the key is rewritten only when the
                    // cap applies.
                    if (BackInfo.GradesAverageCount > 15)
                    {
                        BackInfo.GradesAverageCount = 15;
                        tconfigST3.Dato = BackInfo.GradesAverageCount.ToString();
                    }
                }
                catch
                {
                    Msg.MostrarOK(BackInfo.Idioma, 75, 7); // numero incorrecto
                }
            }
        }

        private void tconfigST6_Click(object sender, System.EventArgs e)
        {
            if (tconfigST6.EditNumber(CIdiomasSim.Idiomas.TEXT_VALORTIEMPOBULBOSTART, tconfigST6.Dato))
            {
                try
                {
                    // Parsed as a double and then narrowed to float, with no range check.
                    BackInfo.FactorSolapamiento = (float)Convert.ToDouble(tconfigST6.Dato);
                }
                catch
                {
                    Msg.MostrarOK(BackInfo.Idioma, 75, 7); // numero incorrecto
                }
            }
        }

        private void Port_Click(System.Object sender, System.EventArgs e)
        {
            // Port and speed are taken from the dialog however it was closed. There is no OK check
            // as in the colour picker.
            PortFP frm = new PortFP(BackInfo.PortAntenaNumber, BackInfo.PortAntenaSpeed);
            // ShowDialog blocks until the port dialog closes; ResuPort and ResuSpeed are read only
            // after that.
            frm.ShowDialog();
            BackInfo.PortAntenaNumber = frm.ResuPort;
            BackInfo.PortAntenaSpeed = frm.ResuSpeed;

            // With TypeAntena equal to 4, the same port and speed are also copied to the Ex pair.
            if (BackInfo.TypeAntena == 4)
            {
                BackInfo.PortAntenaNumberEx = frm.ResuPort;
                BackInfo.PortAntenaSpeedEx = frm.ResuSpeed;
            }

            frm.Close();
        }


        private void t1_Click(object sender, EventArgs e)
        {
            // The picker opens with the stored colour, which is held as a string.
            SelectColor frm = new SelectColor(BackInfo.ColorNoZolapado);
            frm.ShowDialog();

            // The colour is kept only when the picker reports OK.
            if (frm.ResuIsOk)
            {
                BackInfo.ColorNoZolapado = frm.ResuStringColor;
            }

            frm.Close();
        }



        /// <summary>
        /// Wired to tconfigST8's Click.
        /// </summary>
        private void tConfigST7_Click(object sender, EventArgs e) //boton para abrir la ventana de Configuracion de Otros Parametros
        {
            ConfigurationMain frm = new ConfigurationMain();
            // Blocks until the configuration screen closes, and only then are the settings
            // reloaded.
            frm.ShowDialog();
            frm.Close();
            // Settings are reread and the keys refreshed after the sub-screen closes, so this
            // screen shows what the registry holds.
            BackInfo.GetInfoFromRegistry();
            UpdateTeclas();
        }


        private void Fabricante_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Pins the form to the top-left corner on every repaint.
            this.Location = new System.Drawing.Point(0, 0);
        }




        #endregion




#region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Standard Windows Forms disposal; components is released only when disposing is true and
        /// the field is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 798x455 client area with the keys on a grid of 190x116 cells. Columns start
        /// at x 6, 205, 404 and 603, and rows start at y 5, 130 and 255, with the exit key at (5,
        /// 379). The Dato text set here is only shown until UpdateTeclas replaces it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fabricante));
            this.Salir = new _TeclaFPSimple.TeclaFPSimple();
            this.tConfigST1 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.tConfigST2 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.tConfigST5 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.tconfigST4 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.tconfigST3 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.tconfigST6 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.tconfigST7 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.t0 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.t1 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.tconfigST8 = new _TeclaConfIbTd.TeclaConfIbTd();
            this.SuspendLayout();
            // 
            // TSalir
            // 
            this.Salir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Salir.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TSalir.ImageBack0")));
            this.Salir.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("TSalir.ImageBack1")));
            this.Salir.Location = new System.Drawing.Point(5, 379);
            this.Salir.Name = "Salir";
            this.Salir.Size = new System.Drawing.Size(70, 70);
            this.Salir.TabIndex = 8;
            this.Salir.Click += new System.EventHandler(this.tSalir_Click);
            // 
            // tConfigST1
            // 
            this.tConfigST1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tConfigST1.Dato = "0.0001";
            this.tConfigST1.DatoColor = System.Drawing.Color.Black;
            this.tConfigST1.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.tConfigST1.DatoY = 55;
            this.tConfigST1.Idioma = -1;
            this.tConfigST1.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("tConfigST1.ImageBack0")));
            this.tConfigST1.Location = new System.Drawing.Point(6, 5);
            this.tConfigST1.MargenDatoUnit = ((byte)(1));
            this.tConfigST1.Name = "tConfigST1";
            this.tConfigST1.Size = new System.Drawing.Size(190, 116);
            this.tConfigST1.TabIndex = 52;
            this.tConfigST1.Title0Color = System.Drawing.Color.White;
            this.tConfigST1.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tConfigST1.Title0Num = -1;
            this.tConfigST1.Title0Text = "Barrido";
            this.tConfigST1.Title0Y = 5;
            this.tConfigST1.Title1Color = System.Drawing.Color.White;
            this.tConfigST1.Title1Enabled = true;
            this.tConfigST1.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tConfigST1.Title1Num = -1;
            this.tConfigST1.Title1Text = "Tiempo Informe";
            this.tConfigST1.Title1Y = 25;
            this.tConfigST1.UnitColor = System.Drawing.Color.Black;
            this.tConfigST1.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tConfigST1.UnitNum = -1;
            this.tConfigST1.UnitText = "mSeg";
            this.tConfigST1.UnitY = 72;
            this.tConfigST1.Click += new System.EventHandler(this.tConfigST1_Click);
            // 
            // tConfigST2
            // 
            this.tConfigST2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tConfigST2.Dato = "0.0001";
            this.tConfigST2.DatoColor = System.Drawing.Color.Black;
            this.tConfigST2.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.tConfigST2.DatoY = 55;
            this.tConfigST2.Idioma = -1;
            this.tConfigST2.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("tConfigST2.ImageBack0")));
            this.tConfigST2.Location = new System.Drawing.Point(205, 5);
            this.tConfigST2.MargenDatoUnit = ((byte)(1));
            this.tConfigST2.Name = "tConfigST2";
            this.tConfigST2.Size = new System.Drawing.Size(190, 116);
            this.tConfigST2.TabIndex = 53;
            this.tConfigST2.Title0Color = System.Drawing.Color.White;
            this.tConfigST2.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tConfigST2.Title0Num = -1;
            this.tConfigST2.Title0Text = "Barrido";
            this.tConfigST2.Title0Y = 5;
            this.tConfigST2.Title1Color = System.Drawing.Color.White;
            this.tConfigST2.Title1Enabled = true;
            this.tConfigST2.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tConfigST2.Title1Num = -1;
            this.tConfigST2.Title1Text = "Tiempo Shp";
            this.tConfigST2.Title1Y = 25;
            this.tConfigST2.UnitColor = System.Drawing.Color.Black;
            this.tConfigST2.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tConfigST2.UnitNum = -1;
            this.tConfigST2.UnitText = "mSeg";
            this.tConfigST2.UnitY = 72;
            this.tConfigST2.Click += new System.EventHandler(this.tConfigST2_Click);
            // 
            // tConfigST5
            // 
            this.tConfigST5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tConfigST5.Dato = "0.0001";
            this.tConfigST5.DatoColor = System.Drawing.Color.Black;
            this.tConfigST5.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.tConfigST5.DatoY = 55;
            this.tConfigST5.Idioma = -1;
            this.tConfigST5.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("tConfigST5.ImageBack0")));
            this.tConfigST5.Location = new System.Drawing.Point(404, 5);
            this.tConfigST5.MargenDatoUnit = ((byte)(1));
            this.tConfigST5.Name = "tConfigST5";
            this.tConfigST5.Size = new System.Drawing.Size(190, 116);
            this.tConfigST5.TabIndex = 54;
            this.tConfigST5.Title0Color = System.Drawing.Color.White;
            this.tConfigST5.Title0Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.tConfigST5.Title0Num = -1;
            this.tConfigST5.Title0Text = "Radio";
            this.tConfigST5.Title0Y = 5;
            this.tConfigST5.Title1Color = System.Drawing.Color.White;
            this.tConfigST5.Title1Enabled = true;
            this.tConfigST5.Title1Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.tConfigST5.Title1Num = -1;
            this.tConfigST5.Title1Text = "Rect. Pto.";
            this.tConfigST5.Title1Y = 25;
            this.tConfigST5.UnitColor = System.Drawing.Color.Black;
            this.tConfigST5.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tConfigST5.UnitNum = -1;
            this.tConfigST5.UnitText = "mtrs";
            this.tConfigST5.UnitY = 72;
            this.tConfigST5.Click += new System.EventHandler(this.tConfigST5_Click);
            // 
            // tconfigST4
            // 
            this.tconfigST4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tconfigST4.Dato = "0.0001";
            this.tconfigST4.DatoColor = System.Drawing.Color.Black;
            this.tconfigST4.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.tconfigST4.DatoY = 55;
            this.tconfigST4.Idioma = -1;
            this.tconfigST4.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("tconfigST4.ImageBack0")));
            this.tconfigST4.Location = new System.Drawing.Point(603, 5);
            this.tconfigST4.MargenDatoUnit = ((byte)(1));
            this.tconfigST4.Name = "tconfigST4";
            this.tconfigST4.Size = new System.Drawing.Size(190, 116);
            this.tconfigST4.TabIndex = 55;
            this.tconfigST4.Title0Color = System.Drawing.Color.White;
            this.tconfigST4.Title0Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.tconfigST4.Title0Num = -1;
            this.tconfigST4.Title0Text = "Velocidad";
            this.tconfigST4.Title0Y = 5;
            this.tconfigST4.Title1Color = System.Drawing.Color.White;
            this.tconfigST4.Title1Enabled = true;
            this.tconfigST4.Title1Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
            this.tconfigST4.Title1Num = -1;
            this.tconfigST4.Title1Text = "Medida";
            this.tconfigST4.Title1Y = 25;
            this.tconfigST4.UnitColor = System.Drawing.Color.Black;
            this.tconfigST4.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tconfigST4.UnitNum = -1;
            this.tconfigST4.UnitText = "Velocidad";
            this.tconfigST4.UnitY = 72;
            this.tconfigST4.Click += new System.EventHandler(this.tconfigST4_Click);
            // 
            // tconfigST3
            // 
            this.tconfigST3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tconfigST3.Dato = "0.0001";
            this.tconfigST3.DatoColor = System.Drawing.Color.Black;
            this.tconfigST3.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.tconfigST3.DatoY = 55;
            this.tconfigST3.Idioma = -1;
            this.tconfigST3.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("tconfigST3.ImageBack0")));
            this.tconfigST3.Location = new System.Drawing.Point(6, 130);
            this.tconfigST3.MargenDatoUnit = ((byte)(1));
            this.tconfigST3.Name = "tconfigST3";
            this.tconfigST3.Size = new System.Drawing.Size(190, 116);
            this.tconfigST3.TabIndex = 56;
            this.tconfigST3.Title0Color = System.Drawing.Color.White;
            this.tconfigST3.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tconfigST3.Title0Num = -1;
            this.tconfigST3.Title0Text = "Velocidad";
            this.tconfigST3.Title0Y = 5;
            this.tconfigST3.Title1Color = System.Drawing.Color.White;
            this.tconfigST3.Title1Enabled = true;
            this.tconfigST3.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tconfigST3.Title1Num = -1;
            this.tconfigST3.Title1Text = "Grados";
            this.tconfigST3.Title1Y = 25;
            this.tconfigST3.UnitColor = System.Drawing.Color.Black;
            this.tconfigST3.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tconfigST3.UnitNum = -1;
            this.tconfigST3.UnitText = "Velocidad";
            this.tconfigST3.UnitY = 72;
            this.tconfigST3.Click += new System.EventHandler(this.tconfigST3_Click);
            // 
            // tconfigST6
            // 
            this.tconfigST6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tconfigST6.Dato = "0.0001";
            this.tconfigST6.DatoColor = System.Drawing.Color.Black;
            this.tconfigST6.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.tconfigST6.DatoY = 55;
            this.tconfigST6.Idioma = -1;
            this.tconfigST6.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("tconfigST6.ImageBack0")));
            this.tconfigST6.Location = new System.Drawing.Point(205, 130);
            this.tconfigST6.MargenDatoUnit = ((byte)(1));
            this.tconfigST6.Name = "tconfigST6";
            this.tconfigST6.Size = new System.Drawing.Size(190, 116);
            this.tconfigST6.TabIndex = 57;
            this.tconfigST6.Title0Color = System.Drawing.Color.White;
            this.tconfigST6.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tconfigST6.Title0Num = -1;
            this.tconfigST6.Title0Text = "Barra";
            this.tconfigST6.Title0Y = 5;
            this.tconfigST6.Title1Color = System.Drawing.Color.White;
            this.tconfigST6.Title1Enabled = true;
            this.tconfigST6.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tconfigST6.Title1Num = -1;
            this.tconfigST6.Title1Text = "Solapamiento";
            this.tconfigST6.Title1Y = 25;
            this.tconfigST6.UnitColor = System.Drawing.Color.Black;
            this.tconfigST6.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tconfigST6.UnitNum = -1;
            this.tconfigST6.UnitText = "";
            this.tconfigST6.UnitY = 72;
            this.tconfigST6.Click += new System.EventHandler(this.tconfigST6_Click);
            // 
            // tconfigST7
            // 
            this.tconfigST7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tconfigST7.Dato = "0.0001";
            this.tconfigST7.DatoColor = System.Drawing.Color.Black;
            this.tconfigST7.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.tconfigST7.DatoY = 55;
            this.tconfigST7.Idioma = -1;
            this.tconfigST7.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("tconfigST7.ImageBack0")));
            this.tconfigST7.Location = new System.Drawing.Point(6, 255);
            this.tconfigST7.MargenDatoUnit = ((byte)(1));
            this.tconfigST7.Name = "tconfigST7";
            this.tconfigST7.Size = new System.Drawing.Size(190, 116);
            this.tconfigST7.TabIndex = 58;
            this.tconfigST7.Title0Color = System.Drawing.Color.White;
            this.tconfigST7.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tconfigST7.Title0Num = -1;
            this.tconfigST7.Title0Text = "Color";
            this.tconfigST7.Title0Y = 5;
            this.tconfigST7.Title1Color = System.Drawing.Color.White;
            this.tconfigST7.Title1Enabled = true;
            this.tconfigST7.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tconfigST7.Title1Num = -1;
            this.tconfigST7.Title1Text = "Cubierto";
            this.tconfigST7.Title1Y = 25;
            this.tconfigST7.UnitColor = System.Drawing.Color.Black;
            this.tconfigST7.UnitFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.tconfigST7.UnitNum = -1;
            this.tconfigST7.UnitText = "";
            this.tconfigST7.UnitY = 72;
            // 
            // t0
            // 
            this.t0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t0.Dato = "";
            this.t0.DatoColor = System.Drawing.Color.Black;
            this.t0.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.t0.DatoY = 55;
            this.t0.Idioma = -1;
            this.t0.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("t0.ImageBack0")));
            this.t0.Location = new System.Drawing.Point(404, 130);
            this.t0.MargenDatoUnit = ((byte)(1));
            this.t0.Name = "t0";
            this.t0.Size = new System.Drawing.Size(190, 116);
            this.t0.TabIndex = 59;
            this.t0.Title0Color = System.Drawing.Color.White;
            this.t0.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t0.Title0Num = -1;
            this.t0.Title0Text = "Porc. Antenas";
            this.t0.Title0Y = 5;
            this.t0.Title1Color = System.Drawing.Color.White;
            this.t0.Title1Enabled = true;
            this.t0.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t0.Title1Num = -1;
            this.t0.Title1Text = "COM";
            this.t0.Title1Y = 25;
            this.t0.UnitColor = System.Drawing.Color.Black;
            this.t0.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t0.UnitNum = -1;
            this.t0.UnitText = "";
            this.t0.UnitY = 72;
            this.t0.Click += new System.EventHandler(this.Port_Click);
            // 
            // t1
            // 
            this.t1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.t1.Dato = "";
            this.t1.DatoColor = System.Drawing.Color.Black;
            this.t1.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.t1.DatoY = 55;
            this.t1.Idioma = -1;
            this.t1.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("t1.ImageBack0")));
            this.t1.Location = new System.Drawing.Point(603, 130);
            this.t1.MargenDatoUnit = ((byte)(1));
            this.t1.Name = "t1";
            this.t1.Size = new System.Drawing.Size(190, 116);
            this.t1.TabIndex = 60;
            this.t1.Title0Color = System.Drawing.Color.White;
            this.t1.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t1.Title0Num = -1;
            this.t1.Title0Text = "Barra";
            this.t1.Title0Y = 5;
            this.t1.Title1Color = System.Drawing.Color.White;
            this.t1.Title1Enabled = true;
            this.t1.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t1.Title1Num = -1;
            this.t1.Title1Text = "Informe";
            this.t1.Title1Y = 25;
            this.t1.UnitColor = System.Drawing.Color.Black;
            this.t1.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t1.UnitNum = -1;
            this.t1.UnitText = "";
            this.t1.UnitY = 72;
            this.t1.Click += new System.EventHandler(this.t1_Click);
            // 
            // tconfigST8
            // 
            this.tconfigST8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tconfigST8.Dato = "";
            this.tconfigST8.DatoColor = System.Drawing.Color.Black;
            this.tconfigST8.DatoFont = new System.Drawing.Font("Arial", 28F, System.Drawing.FontStyle.Bold);
            this.tconfigST8.DatoY = 55;
            this.tconfigST8.Idioma = -1;
            this.tconfigST8.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("tconfigST8.ImageBack0")));
            this.tconfigST8.Location = new System.Drawing.Point(205, 255);
            this.tconfigST8.MargenDatoUnit = ((byte)(1));
            this.tconfigST8.Name = "tconfigST8";
            this.tconfigST8.Size = new System.Drawing.Size(190, 116);
            this.tconfigST8.TabIndex = 61;
            this.tconfigST8.Title0Color = System.Drawing.Color.White;
            this.tconfigST8.Title0Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tconfigST8.Title0Num = -1;
            this.tconfigST8.Title0Text = "Otra";
            this.tconfigST8.Title0Y = 5;
            this.tconfigST8.Title1Color = System.Drawing.Color.White;
            this.tconfigST8.Title1Enabled = true;
            this.tconfigST8.Title1Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tconfigST8.Title1Num = -1;
            this.tconfigST8.Title1Text = "Configuracion";
            this.tconfigST8.Title1Y = 25;
            this.tconfigST8.UnitColor = System.Drawing.Color.Black;
            this.tconfigST8.UnitFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.tconfigST8.UnitNum = -1;
            this.tconfigST8.UnitText = "";
            this.tconfigST8.UnitY = 72;
            this.tconfigST8.Click += new System.EventHandler(this.tConfigST7_Click);
            // 
            // Fabricante
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(798, 455);
            this.ControlBox = false;
            this.Controls.Add(this.tconfigST8);
            this.Controls.Add(this.t1);
            this.Controls.Add(this.t0);
            this.Controls.Add(this.tconfigST7);
            this.Controls.Add(this.tconfigST6);
            this.Controls.Add(this.tconfigST3);
            this.Controls.Add(this.tconfigST4);
            this.Controls.Add(this.tConfigST5);
            this.Controls.Add(this.tConfigST2);
            this.Controls.Add(this.tConfigST1);
            this.Controls.Add(this.Salir);
            this.Name = "Fabricante";
            this.Text = "Configuración";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Fabricante_Paint);
            this.ResumeLayout(false);
        }
#endregion
    }
}
