/*
 * Lets the user edit the X and Y antenna offsets, in metres, held in BackInfoV10.BackInfo. The
 * constructor loads the settings from the registry and fills both keys through UpdateTeclas. Each
 * offset key opens the number editor and, only when the edit is accepted, parses the text back
 * into BackInfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramInstaller
{
	/// <summary>
	/// Edits the antenna offsets in BackInfo in memory. Only the accept key writes them to the
	/// registry.
	/// </summary>
	public class OffsetAntenna: System.Windows.Forms.Form
	{
		
		//Variables the diseño das de forma grafica
		//------------------------------------------------------------
		private System.ComponentModel.IContainer components;
		private _TeclaFPSimple.TeclaFPSimple AceptarTecla;
		private _TeclaConfIbTd.TeclaConfIbTd OffsetAntenaXTecla;
		private _TeclaConfIbTd.TeclaConfIbTd OffsetAntenaYTecla;
		
		//Constructor
		//------------------------------------------------------------
		public OffsetAntenna(int Idioma)
		{
			InitializeComponent();
			Location = new System.Drawing.Point((800 - Width) / 2, (480 - Height) / 2);
			// Load before UpdateTeclas, which reads the offsets from BackInfo. Otherwise the keys
			// show the designer text "xxx.xxxx".
			BackInfoV10.BackInfo.GetInfoFromRegistry();
			UpdateTeclas();
		}
				
		//Funcion que actualiza el valor de las teclas
		public void UpdateTeclas()
		{
			// Four decimals in metres. For example 1.5 shows as 1.5000, using the current
			// culture's separator.
			OffsetAntenaXTecla.Dato = BackInfoV10.BackInfo.OffsetAntenaX.ToString("0.0000");
			OffsetAntenaYTecla.Dato = BackInfoV10.BackInfo.OffsetAntenaY.ToString("0.0000");
			// Takes the language from BackInfo.Idioma rather than from an argument, so this loop
			// also depends on the registry load done first.
			foreach(Control Ctr in Controls)
			{
				if (Ctr is _TeclaConfIbTd.TeclaConfIbTd)
				{
					((_TeclaConfIbTd.TeclaConfIbTd) Ctr).Idioma = BackInfoV10.BackInfo.Idioma;
				}
			}
		}
		
		
		//Eventos
		//------------------------------------------------------------
        private void AceptarTecla_Click(object sender, System.EventArgs e)
        {
        	// Saves all of BackInfo, then closes. With no control box, this key is the only way
        	// out.
        	BackInfoV10.BackInfo.SaveToRegistry();
			Close();                
        }
		private void OffsetAntenaYTecla_Click(object sender, System.EventArgs e)
		{
			if (OffsetAntenaYTecla.EditNumber(ResourceStrings.GetString(629959952), OffsetAntenaYTecla.Dato))
			{
				// The value is stored as typed. The four-decimal format applies only when
				// UpdateTeclas runs again.
				BackInfoV10.BackInfo.OffsetAntenaY = Convert.ToDouble(OffsetAntenaYTecla.Dato);
			}
		}
		private void OffsetAntenaXTecla_Click(object sender, System.EventArgs e)
		{
			if (OffsetAntenaXTecla.EditNumber(ResourceStrings.GetString(629959952), OffsetAntenaXTecla.Dato))
			{
				// Works the same as the Y key, and the new X value stays in memory until
				// AceptarTecla saves it.
				BackInfoV10.BackInfo.OffsetAntenaX = Convert.ToDouble(OffsetAntenaXTecla.Dato);
			}
		}
		
		
		#region Codigo generado por el Diseñador de Windows Forms
		//------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//------------------------------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OffsetAntenna));
			this.AceptarTecla = new _TeclaFPSimple.TeclaFPSimple();
			this.OffsetAntenaXTecla = new _TeclaConfIbTd.TeclaConfIbTd();
			this.OffsetAntenaYTecla = new _TeclaConfIbTd.TeclaConfIbTd();
			this.SuspendLayout();
			// 
			// AceptarTecla
			// 
			this.AceptarTecla.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
		this.AceptarTecla.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("AceptarTecla.ImageBack0")));
		this.AceptarTecla.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("AceptarTecla.ImageBack1")));
			this.AceptarTecla.Location = new System.Drawing.Point(4, 125);
			this.AceptarTecla.Name = "AceptarTecla";
			this.AceptarTecla.Size = new System.Drawing.Size(70, 70);
			this.AceptarTecla.TabIndex = 37;
		this.AceptarTecla.Click += new System.EventHandler(this.AceptarTecla_Click);
			// 
			// OffsetAntenaXTecla
			// 
			this.OffsetAntenaXTecla.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.OffsetAntenaXTecla.Dato = "xxx.xxxx";
			this.OffsetAntenaXTecla.DatoColor = System.Drawing.Color.Black;
			this.OffsetAntenaXTecla.DatoFont = new System.Drawing.Font("Verdana", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.OffsetAntenaXTecla.DatoY = 55;
			this.OffsetAntenaXTecla.Idioma = -1;
		this.OffsetAntenaXTecla.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("OffsetAntenaXTecla.ImageBack0")));
			this.OffsetAntenaXTecla.Location = new System.Drawing.Point(4, 3);
			this.OffsetAntenaXTecla.MargenDatoUnit = 1;
			this.OffsetAntenaXTecla.Name = "OffsetAntenaXTecla";
			this.OffsetAntenaXTecla.Size = new System.Drawing.Size(190, 116);
			this.OffsetAntenaXTecla.TabIndex = 52;
			this.OffsetAntenaXTecla.Title0Color = System.Drawing.Color.White;
			this.OffsetAntenaXTecla.Title0Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.OffsetAntenaXTecla.Title0Num = -1;
			this.OffsetAntenaXTecla.Title0Text = "  Gps Position";
			this.OffsetAntenaXTecla.Title0Y = 5;
			this.OffsetAntenaXTecla.Title1Color = System.Drawing.Color.White;
			this.OffsetAntenaXTecla.Title1Enabled = true;
			this.OffsetAntenaXTecla.Title1Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.OffsetAntenaXTecla.Title1Num = -1;
			this.OffsetAntenaXTecla.Title1Text = "Offset Antena X";
			this.OffsetAntenaXTecla.Title1Y = 25;
			this.OffsetAntenaXTecla.UnitColor = System.Drawing.Color.Black;
			this.OffsetAntenaXTecla.UnitFont = new System.Drawing.Font("Verdana", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.OffsetAntenaXTecla.UnitNum = 109;
			this.OffsetAntenaXTecla.UnitText = "m";
			this.OffsetAntenaXTecla.UnitY = 72;
		this.OffsetAntenaXTecla.Click += new System.EventHandler(this.OffsetAntenaXTecla_Click);
			// 
			// OffsetAntenaYTecla
			// 
			this.OffsetAntenaYTecla.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.OffsetAntenaYTecla.Dato = "xxx.xxxx";
			this.OffsetAntenaYTecla.DatoColor = System.Drawing.Color.Black;
			this.OffsetAntenaYTecla.DatoFont = new System.Drawing.Font("Verdana", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.OffsetAntenaYTecla.DatoY = 55;
			this.OffsetAntenaYTecla.Idioma = -1;
		this.OffsetAntenaYTecla.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("OffsetAntenaYTecla.ImageBack0")));
			this.OffsetAntenaYTecla.Location = new System.Drawing.Point(200, 3);
			this.OffsetAntenaYTecla.MargenDatoUnit = 1;
			this.OffsetAntenaYTecla.Name = "OffsetAntenaYTecla";
			this.OffsetAntenaYTecla.Size = new System.Drawing.Size(190, 116);
			this.OffsetAntenaYTecla.TabIndex = 53;
			this.OffsetAntenaYTecla.Title0Color = System.Drawing.Color.White;
			this.OffsetAntenaYTecla.Title0Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.OffsetAntenaYTecla.Title0Num = -1;
			this.OffsetAntenaYTecla.Title0Text = "  Gps Position";
			this.OffsetAntenaYTecla.Title0Y = 5;
			this.OffsetAntenaYTecla.Title1Color = System.Drawing.Color.White;
			this.OffsetAntenaYTecla.Title1Enabled = true;
			this.OffsetAntenaYTecla.Title1Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.OffsetAntenaYTecla.Title1Num = -1;
			this.OffsetAntenaYTecla.Title1Text = "Offset Antena Y";
			this.OffsetAntenaYTecla.Title1Y = 25;
			this.OffsetAntenaYTecla.UnitColor = System.Drawing.Color.Black;
			this.OffsetAntenaYTecla.UnitFont = new System.Drawing.Font("Verdana", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.OffsetAntenaYTecla.UnitNum = 109;
			this.OffsetAntenaYTecla.UnitText = "m";
			this.OffsetAntenaYTecla.UnitY = 72;
		this.OffsetAntenaYTecla.Click += new System.EventHandler(this.OffsetAntenaYTecla_Click);
			// 
			// OffsetAntenna
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Navy;
			this.ClientSize = new System.Drawing.Size(394, 201);
			this.ControlBox = false;
			this.Controls.Add(this.OffsetAntenaYTecla);
			this.Controls.Add(this.OffsetAntenaXTecla);
			this.Controls.Add(this.AceptarTecla);
			this.ForeColor = System.Drawing.Color.Navy;
			this.Name = "OffsetAntenna";
			this.Text = "  Offset Antena";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
