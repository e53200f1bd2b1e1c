/*
 * A touch-screen settings form built from nine configuration keys and one close key. The
 * constructor loads the shared BackInfo settings from the registry, gives each key the stored
 * language, then fills keys 4, 5 and 6 through Actualizar. Editing those keys writes straight into
 * BackInfo. Other keys launch separate programs, open dialogs or reset to factory values. Changes
 * reach the registry only when a handler calls SaveToRegistry, which happens on close and before
 * each dialog opens.
 */
using System; 
using System.Drawing; 
using System.ComponentModel; 
using System.Windows.Forms; 
using System.IO; 
using System.Diagnostics; 
using _TeclaFPSimple;
using _TeclaConfIbTd;
using CMensajesFP;
using _TeclaConfIbTdCo;

namespace ProgramInstaller{
	public class Reventa : System.Windows.Forms.Form{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The 70x70 key at the bottom left that saves the settings and closes the form.
		/// </summary>
		private _TeclaFPSimple.TeclaFPSimple BotonSinCable;
		/// <summary>
		/// Nine keys of 190x116 on a grid with columns at x 8, 205, 402 and 599 and rows at y 3,
		/// 125 and 247; only keys 4, 5 and 6 get a value in Dato from the settings.
		/// </summary>
		private _TeclaConfIbTd.TeclaConfIbTd TeclaConf0;
		private _TeclaConfIbTd.TeclaConfIbTd TeclaConf1;
		private _TeclaConfIbTd.TeclaConfIbTd TeclaConf2;
		private _TeclaConfIbTd.TeclaConfIbTd TeclaConf3;
		private _TeclaConfIbTd.TeclaConfIbTd TeclaConf4;
		private _TeclaConfIbTd.TeclaConfIbTd TeclaConf5;
		private _TeclaConfIbTd.TeclaConfIbTd TeclaConf6;
		private _TeclaConfIbTd.TeclaConfIbTd TeclaConf7;
        private _TeclaConfIbTd.TeclaConfIbTd TeclaConf8;
		/// <summary>
		/// Every call passes BackInfo.Idioma first, so the messages follow the language loaded from
		/// the registry.
		/// </summary>
		CMensajesFP.Mensaje MsjErr;
		/// <summary>
		/// A new SizeF is 0 by 0, so both factors must be set before MarcasZoom runs, or it would
		/// shrink every size to zero.
		/// </summary>
		private SizeF ScaleForm = new SizeF(); 
		private SizeF ScaleObj = new SizeF();
		#region Constructor
		public Reventa(string Version)	{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Created right after the controls and before any handler can run, since every error
			// path uses it.
			MsjErr=new Mensaje();
			// Settings must be loaded before the Idioma loop and Actualizar, which both read them.
			BackInfoV10.BackInfo.GetInfoFromRegistry();
			// Only direct children of the form are visited; the designer leaves each key's Idioma
			// at -1 until this loop.
			foreach(Control ctr in base.Controls) {
				if (ctr is _TeclaConfIbTd.TeclaConfIbTd) {
					((_TeclaConfIbTd.TeclaConfIbTd)ctr).Idioma=BackInfoV10.BackInfo.Idioma;
				}
				if (ctr is _TeclaConfIbTdCo.TeclaConfIbTdCo) {
					((_TeclaConfIbTdCo.TeclaConfIbTdCo)ctr).Idioma=BackInfoV10.BackInfo.Idioma;
				}
			}
			Actualizar();
		}
		#endregion
		#region Dispose
		/// <summary>
		/// The designer container is released only on an explicit dispose; the base form then
		/// releases its child controls.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if (components != null)  components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Layout is suspended while every key gets its look, bounds and Click handler, and resumes
		/// once all are added to Controls.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reventa));
			this.BotonSinCable = new _TeclaFPSimple.TeclaFPSimple();
			this.TeclaConf0 = new _TeclaConfIbTd.TeclaConfIbTd();
			this.TeclaConf1 = new _TeclaConfIbTd.TeclaConfIbTd();
			this.TeclaConf2 = new _TeclaConfIbTd.TeclaConfIbTd();
			this.TeclaConf3 = new _TeclaConfIbTd.TeclaConfIbTd();
			this.TeclaConf4 = new _TeclaConfIbTd.TeclaConfIbTd();
			this.TeclaConf5 = new _TeclaConfIbTd.TeclaConfIbTd();
			this.TeclaConf6 = new _TeclaConfIbTd.TeclaConfIbTd();
			this.TeclaConf7 = new _TeclaConfIbTd.TeclaConfIbTd();
			this.TeclaConf8 = new _TeclaConfIbTd.TeclaConfIbTd();
			this.SuspendLayout();
			// 
			// BotonSinCable
			// 
			this.BotonSinCable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.BotonSinCable.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("BotonSinCable.ImageBack0")));
			this.BotonSinCable.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("BotonSinCable.ImageBack1")));
			this.BotonSinCable.Location = new System.Drawing.Point(5, 379);
			this.BotonSinCable.Name = "BotonSinCable";
			this.BotonSinCable.Size = new System.Drawing.Size(70, 70);
			this.BotonSinCable.TabIndex = 36;
			this.BotonSinCable.Click += new System.EventHandler(this.BotonSinCable_Click);
			// 
			// TeclaConf0
			// 
			this.TeclaConf0.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.TeclaConf0.Dato = "";
			this.TeclaConf0.DatoColor = System.Drawing.Color.Black;
			this.TeclaConf0.DatoFont = new System.Drawing.Font("Courier New", 28F, System.Drawing.FontStyle.Bold);
			this.TeclaConf0.DatoY = 55;
			this.TeclaConf0.Idioma = -1;
			this.TeclaConf0.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaConf0.ImageBack0")));
			this.TeclaConf0.Location = new System.Drawing.Point(8, 3);
			this.TeclaConf0.MargenDatoUnit = 1;
			this.TeclaConf0.Name = "TeclaConf0";
			this.TeclaConf0.Size = new System.Drawing.Size(190, 116);
			this.TeclaConf0.TabIndex = 42;
			this.TeclaConf0.Title0Color = System.Drawing.Color.White;
			this.TeclaConf0.Title0Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf0.Title0Num = 87;
			this.TeclaConf0.Title0Text = "Svel";
			this.TeclaConf0.Title0Y = 5;
			this.TeclaConf0.Title1Color = System.Drawing.Color.White;
			this.TeclaConf0.Title1Enabled = true;
			this.TeclaConf0.Title1Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf0.Title1Num = 88;
			this.TeclaConf0.Title1Text = "Type";
			this.TeclaConf0.Title1Y = 25;
			this.TeclaConf0.UnitColor = System.Drawing.Color.Black;
			this.TeclaConf0.UnitFont = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf0.UnitNum = -1;
			this.TeclaConf0.UnitText = "";
			this.TeclaConf0.UnitY = 72;
			this.TeclaConf0.Click += new System.EventHandler(this.ClickConfigGps);
			// 
			// TeclaConf1
			// 
			this.TeclaConf1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.TeclaConf1.Dato = "";
			this.TeclaConf1.DatoColor = System.Drawing.Color.Black;
			this.TeclaConf1.DatoFont = new System.Drawing.Font("Courier New", 28F, System.Drawing.FontStyle.Bold);
			this.TeclaConf1.DatoY = 55;
			this.TeclaConf1.Idioma = -1;
			this.TeclaConf1.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaConf1.ImageBack0")));
			this.TeclaConf1.Location = new System.Drawing.Point(8, 125);
			this.TeclaConf1.MargenDatoUnit = 1;
			this.TeclaConf1.Name = "TeclaConf1";
			this.TeclaConf1.Size = new System.Drawing.Size(190, 116);
			this.TeclaConf1.TabIndex = 43;
			this.TeclaConf1.Title0Color = System.Drawing.Color.White;
			this.TeclaConf1.Title0Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf1.Title0Num = 105;
			this.TeclaConf1.Title0Text = "Extend the Guiding Sights";
			this.TeclaConf1.Title0Y = 5;
			this.TeclaConf1.Title1Color = System.Drawing.Color.White;
			this.TeclaConf1.Title1Enabled = true;
			this.TeclaConf1.Title1Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf1.Title1Num = 106;
			this.TeclaConf1.Title1Text = "(of the tight lines)";
			this.TeclaConf1.Title1Y = 25;
			this.TeclaConf1.UnitColor = System.Drawing.Color.Black;
			this.TeclaConf1.UnitFont = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf1.UnitNum = -1;
			this.TeclaConf1.UnitText = "";
			this.TeclaConf1.UnitY = 72;
			this.TeclaConf1.Click += new System.EventHandler(this.ClickRunZoomBandera);
			// 
			// TeclaConf2
			// 
			this.TeclaConf2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.TeclaConf2.Dato = "";
			this.TeclaConf2.DatoColor = System.Drawing.Color.Black;
			this.TeclaConf2.DatoFont = new System.Drawing.Font("Courier New", 28F, System.Drawing.FontStyle.Bold);
			this.TeclaConf2.DatoY = 55;
			this.TeclaConf2.Idioma = -1;
			this.TeclaConf2.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaConf2.ImageBack0")));
			this.TeclaConf2.Location = new System.Drawing.Point(402, 125);
			this.TeclaConf2.MargenDatoUnit = 1;
			this.TeclaConf2.Name = "TeclaConf2";
			this.TeclaConf2.Size = new System.Drawing.Size(190, 116);
			this.TeclaConf2.TabIndex = 44;
			this.TeclaConf2.Title0Color = System.Drawing.Color.White;
			this.TeclaConf2.Title0Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf2.Title0Num = 103;
			this.TeclaConf2.Title0Text = "Zoom in Flag";
			this.TeclaConf2.Title0Y = 5;
			this.TeclaConf2.Title1Color = System.Drawing.Color.White;
			this.TeclaConf2.Title1Enabled = true;
			this.TeclaConf2.Title1Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf2.Title1Num = 104;
			this.TeclaConf2.Title1Text = "(Miras)";
			this.TeclaConf2.Title1Y = 25;
			this.TeclaConf2.UnitColor = System.Drawing.Color.Black;
			this.TeclaConf2.UnitFont = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf2.UnitNum = -1;
			this.TeclaConf2.UnitText = "";
			this.TeclaConf2.UnitY = 72;
			this.TeclaConf2.Click += new System.EventHandler(this.ClickZoomBanderaEx);
			// 
			// TeclaConf3
			// 
			this.TeclaConf3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.TeclaConf3.Dato = "";
			this.TeclaConf3.DatoColor = System.Drawing.Color.Black;
			this.TeclaConf3.DatoFont = new System.Drawing.Font("Courier New", 28F, System.Drawing.FontStyle.Bold);
			this.TeclaConf3.DatoY = 55;
			this.TeclaConf3.Idioma = -1;
			this.TeclaConf3.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaConf3.ImageBack0")));
			this.TeclaConf3.Location = new System.Drawing.Point(205, 125);
			this.TeclaConf3.MargenDatoUnit = 1;
			this.TeclaConf3.Name = "TeclaConf3";
			this.TeclaConf3.Size = new System.Drawing.Size(190, 116);
			this.TeclaConf3.TabIndex = 45;
			this.TeclaConf3.Title0Color = System.Drawing.Color.White;
			this.TeclaConf3.Title0Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf3.Title0Num = 107;
			this.TeclaConf3.Title0Text = "Program";
			this.TeclaConf3.Title0Y = 5;
			this.TeclaConf3.Title1Color = System.Drawing.Color.White;
			this.TeclaConf3.Title1Enabled = true;
			this.TeclaConf3.Title1Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf3.Title1Num = 108;
			this.TeclaConf3.Title1Text = "cm";
			this.TeclaConf3.Title1Y = 25;
			this.TeclaConf3.UnitColor = System.Drawing.Color.Black;
			this.TeclaConf3.UnitFont = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf3.UnitNum = -1;
			this.TeclaConf3.UnitText = "";
			this.TeclaConf3.UnitY = 72;
			this.TeclaConf3.Click += new System.EventHandler(this.ResetFabrica);
			// 
			// TeclaConf4
			// 
			this.TeclaConf4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.TeclaConf4.Dato = "18";
			this.TeclaConf4.DatoColor = System.Drawing.Color.Black;
			this.TeclaConf4.DatoFont = new System.Drawing.Font("Courier New", 28F, System.Drawing.FontStyle.Bold);
			this.TeclaConf4.DatoY = 55;
			this.TeclaConf4.Idioma = -1;
			this.TeclaConf4.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaConf4.ImageBack0")));
			this.TeclaConf4.Location = new System.Drawing.Point(205, 3);
			this.TeclaConf4.MargenDatoUnit = 1;
			this.TeclaConf4.Name = "TeclaConf4";
			this.TeclaConf4.Size = new System.Drawing.Size(190, 116);
			this.TeclaConf4.TabIndex = 51;
			this.TeclaConf4.Title0Color = System.Drawing.Color.White;
			this.TeclaConf4.Title0Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf4.Title0Num = 89;
			this.TeclaConf4.Title0Text = "Laser Diameter";
			this.TeclaConf4.Title0Y = 5;
			this.TeclaConf4.Title1Color = System.Drawing.Color.White;
			this.TeclaConf4.Title1Enabled = true;
			this.TeclaConf4.Title1Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf4.Title1Num = 90;
			this.TeclaConf4.Title1Text = "Led. Range";
			this.TeclaConf4.Title1Y = 25;
			this.TeclaConf4.UnitColor = System.Drawing.Color.Black;
			this.TeclaConf4.UnitFont = new System.Drawing.Font("Courier New", 14F, System.Drawing.FontStyle.Bold);
			this.TeclaConf4.UnitNum = 111;
			this.TeclaConf4.UnitText = "m";
			this.TeclaConf4.UnitY = 72;
			this.TeclaConf4.Click += new System.EventHandler(this.ClickiCmPorLedF);
			// 
			// TeclaConf5
			// 
			this.TeclaConf5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.TeclaConf5.Dato = "18";
			this.TeclaConf5.DatoColor = System.Drawing.Color.Black;
			this.TeclaConf5.DatoFont = new System.Drawing.Font("Courier New", 28F, System.Drawing.FontStyle.Bold);
			this.TeclaConf5.DatoY = 55;
			this.TeclaConf5.Idioma = -1;
			this.TeclaConf5.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaConf5.ImageBack0")));
			this.TeclaConf5.Location = new System.Drawing.Point(402, 3);
			this.TeclaConf5.MargenDatoUnit = 1;
			this.TeclaConf5.Name = "TeclaConf5";
			this.TeclaConf5.Size = new System.Drawing.Size(190, 116);
			this.TeclaConf5.TabIndex = 52;
			this.TeclaConf5.Title0Color = System.Drawing.Color.White;
			this.TeclaConf5.Title0Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf5.Title0Num = 91;
			this.TeclaConf5.Title0Text = "Laser Diameter";
			this.TeclaConf5.Title0Y = 5;
			this.TeclaConf5.Title1Color = System.Drawing.Color.White;
			this.TeclaConf5.Title1Enabled = true;
			this.TeclaConf5.Title1Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf5.Title1Num = 92;
			this.TeclaConf5.Title1Text = "Diameter";
			this.TeclaConf5.Title1Y = 25;
			this.TeclaConf5.UnitColor = System.Drawing.Color.Black;
			this.TeclaConf5.UnitFont = new System.Drawing.Font("Courier New", 14F, System.Drawing.FontStyle.Bold);
			this.TeclaConf5.UnitNum = -1;
			this.TeclaConf5.UnitText = "";
			this.TeclaConf5.UnitY = 72;
			this.TeclaConf5.Click += new System.EventHandler(this.ClickZoomBandera);
			// 
			// TeclaConf6
			// 
			this.TeclaConf6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.TeclaConf6.Dato = "18";
			this.TeclaConf6.DatoColor = System.Drawing.Color.Black;
			this.TeclaConf6.DatoFont = new System.Drawing.Font("Courier New", 28F, System.Drawing.FontStyle.Bold);
			this.TeclaConf6.DatoY = 55;
			this.TeclaConf6.Idioma = -1;
			this.TeclaConf6.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaConf6.ImageBack0")));
			this.TeclaConf6.Location = new System.Drawing.Point(599, 3);
			this.TeclaConf6.MargenDatoUnit = 1;
			this.TeclaConf6.Name = "TeclaConf6";
			this.TeclaConf6.Size = new System.Drawing.Size(190, 116);
			this.TeclaConf6.TabIndex = 53;
			this.TeclaConf6.Title0Color = System.Drawing.Color.White;
			this.TeclaConf6.Title0Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf6.Title0Num = 99;
			this.TeclaConf6.Title0Text = "Sight-Point dis";
			this.TeclaConf6.Title0Y = 5;
			this.TeclaConf6.Title1Color = System.Drawing.Color.White;
			this.TeclaConf6.Title1Enabled = true;
			this.TeclaConf6.Title1Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf6.Title1Num = 100;
			this.TeclaConf6.Title1Text = "Prolongation";
			this.TeclaConf6.Title1Y = 25;
			this.TeclaConf6.UnitColor = System.Drawing.Color.Black;
			this.TeclaConf6.UnitFont = new System.Drawing.Font("Courier New", 14F, System.Drawing.FontStyle.Bold);
			this.TeclaConf6.UnitNum = 109;
			this.TeclaConf6.UnitText = "cm";
			this.TeclaConf6.UnitY = 72;
			this.TeclaConf6.Click += new System.EventHandler(this.ClickExtendRectaAB);
			// 
			// TeclaConf7
			// 
			this.TeclaConf7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.TeclaConf7.Dato = "";
			this.TeclaConf7.DatoColor = System.Drawing.Color.Black;
			this.TeclaConf7.DatoFont = new System.Drawing.Font("Courier New", 28F, System.Drawing.FontStyle.Bold);
			this.TeclaConf7.DatoY = 55;
			this.TeclaConf7.Idioma = -1;
			this.TeclaConf7.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaConf7.ImageBack0")));
			this.TeclaConf7.Location = new System.Drawing.Point(599, 125);
			this.TeclaConf7.MargenDatoUnit = 1;
			this.TeclaConf7.Name = "TeclaConf7";
			this.TeclaConf7.Size = new System.Drawing.Size(190, 116);
			this.TeclaConf7.TabIndex = 54;
			this.TeclaConf7.Title0Color = System.Drawing.Color.White;
			this.TeclaConf7.Title0Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf7.Title0Num = 203;
			this.TeclaConf7.Title0Text = "Activate the";
			this.TeclaConf7.Title0Y = 5;
			this.TeclaConf7.Title1Color = System.Drawing.Color.White;
			this.TeclaConf7.Title1Enabled = true;
			this.TeclaConf7.Title1Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf7.Title1Num = 80;
			this.TeclaConf7.Title1Text = "Receiver";
			this.TeclaConf7.Title1Y = 25;
			this.TeclaConf7.UnitColor = System.Drawing.Color.Black;
			this.TeclaConf7.UnitFont = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf7.UnitNum = -1;
			this.TeclaConf7.UnitText = "";
			this.TeclaConf7.UnitY = 72;
			this.TeclaConf7.Click += new System.EventHandler(this.ClickViewerGps);
			// 
			// TeclaConf8
			// 
			this.TeclaConf8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.TeclaConf8.Dato = "";
			this.TeclaConf8.DatoColor = System.Drawing.Color.Black;
			this.TeclaConf8.DatoFont = new System.Drawing.Font("Courier New", 28F, System.Drawing.FontStyle.Bold);
			this.TeclaConf8.DatoY = 55;
			this.TeclaConf8.Idioma = -1;
			this.TeclaConf8.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("TeclaConf8.ImageBack0")));
			this.TeclaConf8.Location = new System.Drawing.Point(8, 247);
			this.TeclaConf8.MargenDatoUnit = 1;
			this.TeclaConf8.Name = "TeclaConf8";
			this.TeclaConf8.Size = new System.Drawing.Size(190, 116);
			this.TeclaConf8.TabIndex = 55;
			this.TeclaConf8.Title0Color = System.Drawing.Color.White;
			this.TeclaConf8.Title0Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf8.Title0Num = 155;
			this.TeclaConf8.Title0Text = "Config. GPS";
			this.TeclaConf8.Title0Y = 5;
			this.TeclaConf8.Title1Color = System.Drawing.Color.White;
			this.TeclaConf8.Title1Enabled = true;
			this.TeclaConf8.Title1Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf8.Title1Num = 88;
			this.TeclaConf8.Title1Text = "Type";
			this.TeclaConf8.Title1Y = 25;
			this.TeclaConf8.UnitColor = System.Drawing.Color.Black;
			this.TeclaConf8.UnitFont = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold);
			this.TeclaConf8.UnitNum = -1;
			this.TeclaConf8.UnitText = "";
			this.TeclaConf8.UnitY = 72;
			this.TeclaConf8.Click += new System.EventHandler(this.TerminalViewerGPS);
			// 
			// Reventa
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Navy;
			this.ClientSize = new System.Drawing.Size(798, 455);
			this.ControlBox = false;
			this.Controls.Add(this.TeclaConf8);
			this.Controls.Add(this.TeclaConf7);
			this.Controls.Add(this.TeclaConf6);
			this.Controls.Add(this.TeclaConf5);
			this.Controls.Add(this.TeclaConf4);
			this.Controls.Add(this.TeclaConf3);
			this.Controls.Add(this.TeclaConf2);
			this.Controls.Add(this.TeclaConf1);
			this.Controls.Add(this.TeclaConf0);
			this.Controls.Add(this.BotonSinCable);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Reventa";
			this.Text = "Configurations";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormReventa_Paint);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Multiplies the form size by ScaleForm and each key's bounds by ScaleObj, cutting to int,
		/// e.g. Left 205 * 1.5 = 307.
		/// </summary>
		void MarcasZoom(){
			this.Width = (int)(ScaleForm.Width * this.Width); 
			this.Height = (int)(ScaleForm.Height * this.Height);

			// Each edge is cut to int separately, so with factor 1.5 a key at Left 205 and Width
			// 190 becomes 307 and 285, ending at 592 rather than 592.5.
			foreach(Control ctr in base.Controls) {
				if (ctr is _TeclaConfIbTd.TeclaConfIbTd) {
					((_TeclaConfIbTd.TeclaConfIbTd)ctr).Left=(int)(((_TeclaConfIbTd.TeclaConfIbTd)ctr).Left * ScaleObj.Width); 
					((_TeclaConfIbTd.TeclaConfIbTd)ctr).Top=(int)(((_TeclaConfIbTd.TeclaConfIbTd)ctr).Top * ScaleObj.Height);
					((_TeclaConfIbTd.TeclaConfIbTd)ctr).Height = (int)(((_TeclaConfIbTd.TeclaConfIbTd)ctr).Height * ScaleObj.Height); 
					((_TeclaConfIbTd.TeclaConfIbTd)ctr).Width = (int)(((_TeclaConfIbTd.TeclaConfIbTd)ctr).Width * ScaleObj.Width); 
				}
				if (ctr is _TeclaConfIbTdCo.TeclaConfIbTdCo) {
					((_TeclaConfIbTdCo.TeclaConfIbTdCo)ctr).Left=(int)(((_TeclaConfIbTdCo.TeclaConfIbTdCo)ctr).Left * ScaleObj.Width); 
					((_TeclaConfIbTdCo.TeclaConfIbTdCo)ctr).Top=(int)(((_TeclaConfIbTdCo.TeclaConfIbTdCo)ctr).Top * ScaleObj.Height);
					((_TeclaConfIbTdCo.TeclaConfIbTdCo)ctr).Height = (int)(((_TeclaConfIbTdCo.TeclaConfIbTdCo)ctr).Height * ScaleObj.Height); 
					((_TeclaConfIbTdCo.TeclaConfIbTdCo)ctr).Width = (int)(((_TeclaConfIbTdCo.TeclaConfIbTdCo)ctr).Width * ScaleObj.Width); 
				}
				if (ctr is _TeclaFPSimple.TeclaFPSimple) {
					((_TeclaFPSimple.TeclaFPSimple)ctr).Left=(int)(((_TeclaFPSimple.TeclaFPSimple)ctr).Left * ScaleObj.Width); 
					((_TeclaFPSimple.TeclaFPSimple)ctr).Top=(int)(((_TeclaFPSimple.TeclaFPSimple)ctr).Top * ScaleObj.Height);
					((_TeclaFPSimple.TeclaFPSimple)ctr).Height = (int)(((_TeclaFPSimple.TeclaFPSimple)ctr).Height * ScaleObj.Height); 
					((_TeclaFPSimple.TeclaFPSimple)ctr).Width = (int)(((_TeclaFPSimple.TeclaFPSimple)ctr).Width * ScaleObj.Width); 
				}
			}
		}

		/// <summary>
		/// Only these three keys are refreshed; the others keep the Dato set by the designer, and
		/// 18 stored in iCmPorLedF shows as "18".
		/// </summary>
		void Actualizar(){
			// Formats differ per field: the whole numbers show none, the zoom two decimals.
			TeclaConf4.Dato = BackInfoV10.BackInfo.iCmPorLedF.ToString("F0");
            TeclaConf5.Dato = BackInfoV10.BackInfo.ZoomBandera.ToString("F2");
            TeclaConf6.Dato = BackInfoV10.BackInfo.ExtendRectaAB.ToString("F0");
		}

		private void BotonSinCable_Click(object sender, System.EventArgs e){
			// ControlBox is false, so this button is how the form closes; edits live only in
			// BackInfo until this save.
			BackInfoV10.BackInfo.SaveToRegistry();
			this.Close();
		}

		/// <summary>
		/// Answering no to the question does nothing. Any exception from the file check or the
		/// start shows one generic message instead.
		/// </summary>
		private void ClickConectInstrument(object sender, System.EventArgs e){
			try{
				if (MsjErr.MostrarSiNo(BackInfoV10.BackInfo.Idioma,50,52)){
					// When Conectar.exe is missing, only a message is shown and the form stays
					// open.
					if (File.Exists(BackInfoV10.BackInfo.PathRunApplication+@"\Conectar.exe")){
						Process pp=new Process(); 
						pp.StartInfo.FileName=BackInfoV10.BackInfo.PathRunApplication+@"\Conectar.exe"; 
						pp.Start();
						// The flag is saved to the registry together with the other settings
						// before the form closes.
						BackInfoV10.BackInfo.ToUpdateApplication=true;
						BackInfoV10.BackInfo.SaveToRegistry();
						this.Close();
					}
					else{
						MsjErr.MostrarOK(BackInfoV10.BackInfo.Idioma,53,54);
					}
				}
			}
			catch{
				MsjErr.MostrarOK(BackInfoV10.BackInfo.Idioma,13,46);
			}
		}
		/// <summary>
		/// The dialog opens on the stored TypeAntena, and the chosen type is read back only after
		/// ShowDialog returns.
		/// </summary>
		private void ClickConfigGps(object sender, System.EventArgs e){
            BackInfoV10.BackInfo.SaveToRegistry();
            SelectAntenna.Form1 Dlg = new SelectAntenna.Form1(BackInfoV10.BackInfo.TypeAntena);
            Dlg.ShowDialog();

            // The type is stored before the switch, so a type with no case here keeps its new
            // value while the receiver port and speed stay as they were.
            BackInfoV10.BackInfo.TypeAntena = (int)Dlg.TypeAntena;
            // Fixed pairs: SIGMA06 and SIGMA10 use COM5:, and SIGMA08 and SIGMA12 use COM6:. Of
            // each pair, the first runs at 38400 and the second at 19200.
            switch (Dlg.TypeAntena){
                case (TypesPoint.TypeAntennaFP.SIGMA06):
                    BackInfoV10.BackInfo.PortAntenaNumberEx = "COM5:";
                    BackInfoV10.BackInfo.PortAntenaSpeedEx = 38400;
                    break;
                case (TypesPoint.TypeAntennaFP.SIGMA10):
                    BackInfoV10.BackInfo.PortAntenaNumberEx = "COM5:";
                    BackInfoV10.BackInfo.PortAntenaSpeedEx = 19200;
                    break;
                case (TypesPoint.TypeAntennaFP.SIGMA08):
                    BackInfoV10.BackInfo.PortAntenaNumberEx = "COM6:";
                    BackInfoV10.BackInfo.PortAntenaSpeedEx = 38400;
                    break;
                case (TypesPoint.TypeAntennaFP.SIGMA12):
                    BackInfoV10.BackInfo.PortAntenaNumberEx = "COM6:";
                    BackInfoV10.BackInfo.PortAntenaSpeedEx = 19200;
                    break;
                // Custom copies the port and speed already held in PortAntenaNumber and
                // PortAntenaSpeed instead of fixed values.
                case (TypesPoint.TypeAntennaFP.SIGMACUSTOM):
                    BackInfoV10.BackInfo.PortAntenaNumberEx = BackInfoV10.BackInfo.PortAntenaNumber;
                    BackInfoV10.BackInfo.PortAntenaSpeedEx = BackInfoV10.BackInfo.PortAntenaSpeed;
                    break;
            }
            // Close and Dispose run only after the chosen type has been read from the dialog.
            Dlg.Close();
            Dlg.Dispose();
		}
		/// <summary>
		/// Starts the program and returns at once without waiting for it. A start failure, such as
		/// a missing file, lands in the catch.
		/// </summary>
		private void ClickRunZoomBandera(object sender, System.EventArgs e){
			try{
				Process pp=new Process(); 
				// A bare file name is looked up from the working directory or the search path.
				pp.StartInfo.FileName="ZoomBandera.exe"; 
				pp.Start();
			}
			catch{
				MsjErr.MostrarOK(BackInfoV10.BackInfo.Idioma,13,46);
			}
		}
		/// <summary>
		/// Same launch pattern as ClickRunZoomBandera, with a different program.
		/// </summary>
		private void ClickZoomBanderaEx(object sender, System.EventArgs e){
			try{
				Process pp=new Process(); 
				pp.StartInfo.FileName="BanderaEx.exe"; 
				pp.Start();
			}
			catch{
				MsjErr.MostrarOK(BackInfoV10.BackInfo.Idioma,13,46);
			}
		}
		/// <summary>
		/// Declining the question leaves every value as it was.
		/// </summary>
		private void ResetFabrica(object sender, System.EventArgs e){
			if (MsjErr.MostrarSiNo(BackInfoV10.BackInfo.Idioma,50,51)){
				// Actualizar runs after the reset so the keys show the factory values.
				BackInfoV10.BackInfo.ValoresFabrica();
				Actualizar();
			}
		}
		private void FormConf_Paint(object sender, System.EventArgs e){
		}
		/// <summary>
		/// The entry is read back from Dato only when EditNumber returns true; otherwise the stored
		/// value is untouched.
		/// </summary>
		private void ClickiCmPorLedF(object sender, System.EventArgs e){
			if (TeclaConf4.EditNumber("Value",TeclaConf4.Dato)){
				try{
					// An entry that is not a whole number, such as "18.5", throws here; the catch
					// shows a message and iCmPorLedF keeps its old value.
					BackInfoV10.BackInfo.iCmPorLedF=Convert.ToInt32(TeclaConf4.Dato);
				}
				catch{
					MsjErr.MostrarOK(BackInfoV10.BackInfo.Idioma,75,7);
				}
			}	
		}
		/// <summary>
		/// The entry is converted only when EditNumber returns true.
		/// </summary>
		private void ClickZoomBandera(object sender, System.EventArgs e){
			if (TeclaConf5.EditNumber("Value",TeclaConf5.Dato)){
				// Stored as a double and shown again with two decimals, so 1.5 appears as "1.50".
				BackInfoV10.BackInfo.ZoomBandera=Convert.ToDouble(TeclaConf5.Dato);
			}	
		}
		/// <summary>
		/// Same flow as ClickiCmPorLedF, here for the whole-number value shown on key 6.
		/// </summary>
		private void ClickExtendRectaAB(object sender, System.EventArgs e){
			if (TeclaConf6.EditNumber("Value",TeclaConf6.Dato)){
				try{
					BackInfoV10.BackInfo.ExtendRectaAB=Convert.ToInt32(TeclaConf6.Dato);
				}
				catch{
					MsjErr.MostrarOK(BackInfoV10.BackInfo.Idioma,75,7);
				}
			}	
		}
		private void FormReventa_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// Runs on every repaint, so the form is put back at the top-left corner whenever it is
			// moved.
			this.Location = new System.Drawing.Point(0, 0); 
		}

		/// <summary>
		/// Same launch pattern as the other program keys; only the program name differs.
		/// </summary>
		private void ClickViewerGps(object sender, System.EventArgs e){
			try{
				Process pp=new Process(); 
				pp.StartInfo.FileName="ChartBinaryFileData.exe"; 
				pp.Start();
			}
			catch{
				MsjErr.MostrarOK(BackInfoV10.BackInfo.Idioma,13,46);
			}
		}

		/// <summary>
		/// Settings are saved first, then the dialog blocks until it is closed. Nothing is read
		/// back from it, and the form's values are not refreshed afterwards.
		/// </summary>
		private void TerminalViewerGPS(object sender, System.EventArgs e) {
			BackInfoV10.BackInfo.SaveToRegistry();
			_UbloxConf.UbloxConf Dlg = new _UbloxConf.UbloxConf();
			Dlg.ShowDialog();
			Dlg.Close();
			Dlg.Dispose();
		}

	}
}
