/*
 * A small touch screen with two keys that launch helper executables and one key that closes the
 * screen. The constructor records the folder that holds this assembly and centres the form on an
 * 800 by 480 area. It then gives the launch keys the current language. Each launch handler joins
 * that folder with a fixed file name and starts the process. If that fails, Mensaje1 shows an OK
 * message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace ProgramInstaller
{
	/// <summary>
	/// Starts two helper programs from this assembly's folder. Each key starts one process and
	/// leaves the form open.
	/// </summary>
	public class PantallaTool: System.Windows.Forms.Form
	{		
		//Variables para las tools
		//------------------------------------------------------------
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Key placed top left whose Click starts SCEBUSMasterC.exe.
		/// </summary>
		private _TeclaConfIbTd.TeclaConfIbTd RestartTool;
		private _TeclaConfIbTd.TeclaConfIbTd ResetSettingToolOpcion;
		/// <summary>
		/// Close key. It is a TeclaFPSimple, so the language loop in the constructor does not touch
		/// it.
		/// </summary>
		private _TeclaFPSimple.TeclaFPSimple AceptarNo;
		/// <summary>
		/// Set once in the constructor with no trailing separator, which is why both handlers
		/// prepend a backslash to the file name.
		/// </summary>
		private string PathExecutable;
		
		//Creacion del mensaje
		CMensajesFP.Mensaje Mensaje1 = new CMensajesFP.Mensaje();
		
		
		//Constructor
		//------------------------------------------------------------		
		public PantallaTool(int Idioma)
		{
			// Necesario para admitir el Diseñador de Windows.Forms
			//
			InitializeComponent();
			// Both helper executables are looked for in this directory.
			PathExecutable = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			
			//Accioes de inicializacion
			//------------------------------------------------------------
			//Centrar el formulario
			Location = new System.Drawing.Point((800 - Width) / 2, (480 - Height) / 2);
			
			// The language comes from BackInfo.Idioma, not from the constructor argument.
			foreach(Control Ctr in Controls)
			{
				// The loop only walks the form's direct children, so a key nested inside another
				// container would keep Idioma at -1.
				if (Ctr is _TeclaConfIbTd.TeclaConfIbTd)
				{
					((_TeclaConfIbTd.TeclaConfIbTd) Ctr).Idioma = BackInfoV10.BackInfo.Idioma;
				}
				if (Ctr is _TeclaConfIbTdCo.TeclaConfIbTdCo)
				{
					((_TeclaConfIbTdCo.TeclaConfIbTdCo) Ctr).Idioma = BackInfoV10.BackInfo.Idioma;
				}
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
			// The base Form dispose also disposes the three keys in Controls.
			base.Dispose(disposing);
		}
		
		//------------------------------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PantallaTool));
			this.RestartTool = new _TeclaConfIbTd.TeclaConfIbTd();
			this.ResetSettingToolOpcion = new _TeclaConfIbTd.TeclaConfIbTd();
			this.AceptarNo = new _TeclaFPSimple.TeclaFPSimple();
			this.SuspendLayout();
			// 
			// RestartTool
			// 
			this.RestartTool.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.RestartTool.Dato = "";
			this.RestartTool.DatoColor = System.Drawing.Color.Black;
			this.RestartTool.DatoFont = new System.Drawing.Font("Verdana", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.RestartTool.DatoY = 55;
			this.RestartTool.Idioma = -1;
		this.RestartTool.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("RestartTool.ImageBack0")));
			this.RestartTool.Location = new System.Drawing.Point(3, 3);
			this.RestartTool.MargenDatoUnit = 1;
			this.RestartTool.Name = "RestartTool";
			this.RestartTool.Size = new System.Drawing.Size(190, 116);
			this.RestartTool.TabIndex = 46;
			this.RestartTool.Title0Color = System.Drawing.Color.White;
			this.RestartTool.Title0Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.RestartTool.Title0Num = 79;
			this.RestartTool.Title0Text = "   Restart TOOL";
			this.RestartTool.Title0Y = 5;
			this.RestartTool.Title1Color = System.Drawing.Color.White;
			this.RestartTool.Title1Enabled = true;
			this.RestartTool.Title1Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.RestartTool.Title1Num = 80;
			this.RestartTool.Title1Text = "Tool";
			this.RestartTool.Title1Y = 25;
			this.RestartTool.UnitColor = System.Drawing.Color.Black;
			this.RestartTool.UnitFont = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.RestartTool.UnitNum = -1;
			this.RestartTool.UnitText = "";
			this.RestartTool.UnitY = 72;
			this.RestartTool.Click += new System.EventHandler(this.RestartTool_Click);
			// 
			// ResetSettingToolOpcion
			// 
			this.ResetSettingToolOpcion.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ResetSettingToolOpcion.Dato = "";
			this.ResetSettingToolOpcion.DatoColor = System.Drawing.Color.Black;
			this.ResetSettingToolOpcion.DatoFont = new System.Drawing.Font("Verdana", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.ResetSettingToolOpcion.DatoY = 55;
			this.ResetSettingToolOpcion.Idioma = -1;
		this.ResetSettingToolOpcion.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("ResetSettingToolOpcion.ImageBack0")));
			this.ResetSettingToolOpcion.Location = new System.Drawing.Point(199, 3);
			this.ResetSettingToolOpcion.MargenDatoUnit = 1;
			this.ResetSettingToolOpcion.Name = "ResetSettingToolOpcion";
			this.ResetSettingToolOpcion.Size = new System.Drawing.Size(190, 116);
			this.ResetSettingToolOpcion.TabIndex = 55;
			this.ResetSettingToolOpcion.Title0Color = System.Drawing.Color.White;
			this.ResetSettingToolOpcion.Title0Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.ResetSettingToolOpcion.Title0Num = 203;
			this.ResetSettingToolOpcion.Title0Text = "Reset Setting Tool";
			this.ResetSettingToolOpcion.Title0Y = 5;
			this.ResetSettingToolOpcion.Title1Color = System.Drawing.Color.White;
			this.ResetSettingToolOpcion.Title1Enabled = true;
			this.ResetSettingToolOpcion.Title1Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.ResetSettingToolOpcion.Title1Num = 80;
			this.ResetSettingToolOpcion.Title1Text = "Tool";
			this.ResetSettingToolOpcion.Title1Y = 25;
			this.ResetSettingToolOpcion.UnitColor = System.Drawing.Color.Black;
			this.ResetSettingToolOpcion.UnitFont = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.ResetSettingToolOpcion.UnitNum = -1;
			this.ResetSettingToolOpcion.UnitText = "";
			this.ResetSettingToolOpcion.UnitY = 72;
			this.ResetSettingToolOpcion.Click += new System.EventHandler(this.ResetSettingToolOpcion_Click);
			// 
			// AceptarNo
			// 
			this.AceptarNo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
		this.AceptarNo.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("AceptarTecla.ImageBack0")));
		this.AceptarNo.ImageBack1 = ((System.Drawing.Image)(resources.GetObject("AceptarTecla.ImageBack1")));
			this.AceptarNo.Location = new System.Drawing.Point(3, 125);
			this.AceptarNo.Name = "AceptarTecla";
			this.AceptarNo.Size = new System.Drawing.Size(70, 70);
			this.AceptarNo.TabIndex = 56;
			this.AceptarNo.Click += new System.EventHandler(this.Escape_Click);
			// 
			// PantallaTool
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Navy;
			this.ClientSize = new System.Drawing.Size(396, 200);
			this.ControlBox = false;
			this.Controls.Add(this.AceptarNo);
			this.Controls.Add(this.ResetSettingToolOpcion);
			this.Controls.Add(this.RestartTool);
			this.Name = "PantallaTool";
			this.Text = "   Tool";
			this.ResumeLayout(false);
		}
		#endregion
		//---------------------------------------------------

		//Restart Tool
		//---------------------------------------------------
		private void RestartTool_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Tapping the RestartTool key runs this handler; it starts SCEBUSMasterC.exe.
				System.Diagnostics.Process process1 = new System.Diagnostics.Process();
				// For example, a folder of C:\App gives C:\App\SCEBUSMasterC.exe.
				process1.StartInfo.FileName = PathExecutable + @"\SCEBUSMasterC.exe";
				// Start does not wait for the program to exit, so each tap launches another
				// instance.
				process1.Start();
			}
			catch
			{
				// Any failure to start the process shows this message in the current language, and
				// the form stays open.
				Mensaje1.MostrarOK(BackInfoV10.BackInfo.Idioma, 13, 46);
			}
		}
		//---------------------------------------------------
		
		//Reset Settings Tool Opciones
		//---------------------------------------------------
		private void ResetSettingToolOpcion_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Tapping the ResetSettingToolOpcion key runs this handler; it starts ResetSettingsTool.exe.
				System.Diagnostics.Process process1 = new System.Diagnostics.Process();
				process1.StartInfo.FileName = PathExecutable + @"\ResetSettingsTool.exe";
				process1.Start();
			}
			catch
			{
				// Same fallback as RestartTool, but with 43 in place of 13 as the second argument.
				Mensaje1.MostrarOK(BackInfoV10.BackInfo.Idioma, 43, 46);
			}
		}
		//---------------------------------------------------
		private void Escape_Click(object sender, System.EventArgs e)
		{
			// With ControlBox false, the AceptarNo key is the only way to close this form.
			Close();
		}
	}
}
