/*
 * Shows four keys in a row, each of which sets BackInfoV10.BackInfo.TypeOfGuie to one guidance
 * pattern and then closes the form. Nothing is written to the registry here, so the choice lives
 * only in BackInfo. The constructor builds the keys, passes the language to them and centres the
 * form on an 800x480 screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace ProgramInstaller
{
	/// <summary>
	/// Picks the guidance pattern. Each of the four keys writes one value into BackInfo.TypeOfGuie
	/// and closes the form.
	/// </summary>
	public class ModoOrientacion: System.Windows.Forms.Form
	{
		private string PathDirectoryDataConfig;
		
		private System.ComponentModel.IContainer components;
		private _TeclaConfIbTd.TeclaConfIbTd FreeEdit;
		private _TeclaConfIbTd.TeclaConfIbTd DraftEdit;
		private _TeclaConfIbTd.TeclaConfIbTd BigEdit;
		/// <summary>
		/// The four keys sit side by side at x 7, 204, 401 and 598, each 190 pixels wide. The last
		/// ends at 598 + 190 = 788, inside the 798-pixel client width.
		/// </summary>
		private _TeclaConfIbTd.TeclaConfIbTd UnitaryEdit;

		
		//Constructor
		//------------------------------------------------------------		
		public ModoOrientacion(int Idioma)
		{
			// Necesario para admitir el Diseñador de Windows.Forms
			//
			InitializeComponent();
			string PathExecutable = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			PathDirectoryDataConfig = PathExecutable + @"\Data\Config";
			
			// Only direct children get the language. Every key keeps the designer's Idioma -1
			// until this loop runs.
			foreach(Control Ctr in Controls)
			{
				if (Ctr is _TeclaConfIbTd.TeclaConfIbTd)
				{
					((_TeclaConfIbTd.TeclaConfIbTd) Ctr).Idioma = Idioma;
				}
				if (Ctr is _TeclaConfIbTdCo.TeclaConfIbTdCo)
				{
					((_TeclaConfIbTdCo.TeclaConfIbTdCo) Ctr).Idioma = Idioma;
				}
			}
			
			//Accioes de inicializacion
			//------------------------------------------------------------
			//Centrar el formulario
			Location = new System.Drawing.Point((800 - Width) / 2, (480 - Height) / 2);
		}
		
		//Editores
        private void VideoEdit_Click(object sender, System.EventArgs e)
		{
			// Runs for FreeEdit (ZIGZAG). Handler names do not match their keys, so go by the
			// Click wiring in InitializeComponent.
			BackInfoV10.BackInfo.TypeOfGuie = TypesPoint.TypeCuves.Diagonal;
			// No DialogResult is set, so the chosen pattern can only be read from BackInfo after
			// the form closes.
			Close();
		}
        private void FreeEdit_Click(object sender, System.EventArgs e)
		{
			// Runs for DraftEdit (A - B).
			BackInfoV10.BackInfo.TypeOfGuie = TypesPoint.TypeCuves.AThruB;
			// Each handler only assigns and closes, so the form ends after the first choice and a
			// later key press never overwrites it.
			Close();
		}
		private void Draft_Click(object sender, System.EventArgs e)
		{
			// Runs for BigEdit.
			BackInfoV10.BackInfo.TypeOfGuie = TypesPoint.TypeCuves.Draft;
			Close();
		}
		private void Big_Click(object sender, System.EventArgs e)
		{
			// Runs for UnitaryEdit.
			BackInfoV10.BackInfo.TypeOfGuie = TypesPoint.TypeCuves.Free;
			Close();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModoOrientacion));
			this.FreeEdit = new _TeclaConfIbTd.TeclaConfIbTd();
			this.DraftEdit = new _TeclaConfIbTd.TeclaConfIbTd();
			this.BigEdit = new _TeclaConfIbTd.TeclaConfIbTd();
			this.UnitaryEdit = new _TeclaConfIbTd.TeclaConfIbTd();
			this.SuspendLayout();
			// 
			// FreeEdit
			// 
			this.FreeEdit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.FreeEdit.Dato = "";
			this.FreeEdit.DatoColor = System.Drawing.Color.Black;
			this.FreeEdit.DatoFont = new System.Drawing.Font("Verdana", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.FreeEdit.DatoY = 55;
			this.FreeEdit.Idioma = -1;
		this.FreeEdit.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("FreeEdit.ImageBack0")));
			this.FreeEdit.Location = new System.Drawing.Point(7, 3);
			this.FreeEdit.MargenDatoUnit = 1;
			this.FreeEdit.Name = "FreeEdit";
			this.FreeEdit.Size = new System.Drawing.Size(190, 116);
			this.FreeEdit.TabIndex = 53;
			this.FreeEdit.Title0Color = System.Drawing.Color.White;
			this.FreeEdit.Title0Font = new System.Drawing.Font("Verdana", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.FreeEdit.Title0Num = 74;
			this.FreeEdit.Title0Text = "ZIGZAG";
			this.FreeEdit.Title0Y = 12;
			this.FreeEdit.Title1Color = System.Drawing.Color.White;
			this.FreeEdit.Title1Enabled = false;
			this.FreeEdit.Title1Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.FreeEdit.Title1Num = -1;
			this.FreeEdit.Title1Text = "";
			this.FreeEdit.Title1Y = 25;
			this.FreeEdit.UnitColor = System.Drawing.Color.Black;
			this.FreeEdit.UnitFont = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.FreeEdit.UnitNum = -1;
			this.FreeEdit.UnitText = "";
			this.FreeEdit.UnitY = 72;
		this.FreeEdit.Click += new System.EventHandler(this.VideoEdit_Click);
			// 
			// DraftEdit
			// 
			this.DraftEdit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.DraftEdit.Dato = "";
			this.DraftEdit.DatoColor = System.Drawing.Color.Black;
			this.DraftEdit.DatoFont = new System.Drawing.Font("Verdana", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.DraftEdit.DatoY = 55;
			this.DraftEdit.Idioma = -1;
		this.DraftEdit.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("DraftEdit.ImageBack0")));
			this.DraftEdit.Location = new System.Drawing.Point(204, 3);
			this.DraftEdit.MargenDatoUnit = 1;
			this.DraftEdit.Name = "DraftEdit";
			this.DraftEdit.Size = new System.Drawing.Size(190, 116);
			this.DraftEdit.TabIndex = 54;
			this.DraftEdit.Title0Color = System.Drawing.Color.White;
			this.DraftEdit.Title0Font = new System.Drawing.Font("Verdana", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.DraftEdit.Title0Num = 130;
			this.DraftEdit.Title0Text = "A - B";
			this.DraftEdit.Title0Y = 12;
			this.DraftEdit.Title1Color = System.Drawing.Color.White;
			this.DraftEdit.Title1Enabled = false;
			this.DraftEdit.Title1Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.DraftEdit.Title1Num = -1;
			this.DraftEdit.Title1Text = "";
			this.DraftEdit.Title1Y = 25;
			this.DraftEdit.UnitColor = System.Drawing.Color.Black;
			this.DraftEdit.UnitFont = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.DraftEdit.UnitNum = -1;
			this.DraftEdit.UnitText = "";
			this.DraftEdit.UnitY = 72;
		this.DraftEdit.Click += new System.EventHandler(this.FreeEdit_Click);
			// 
			// BigEdit
			// 
			this.BigEdit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.BigEdit.Dato = "";
			this.BigEdit.DatoColor = System.Drawing.Color.Black;
			this.BigEdit.DatoFont = new System.Drawing.Font("Verdana", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.BigEdit.DatoY = 55;
			this.BigEdit.Idioma = -1;
		this.BigEdit.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("BigEdit.ImageBack0")));
			this.BigEdit.Location = new System.Drawing.Point(401, 3);
			this.BigEdit.MargenDatoUnit = 1;
			this.BigEdit.Name = "BigEdit";
			this.BigEdit.Size = new System.Drawing.Size(190, 116);
			this.BigEdit.TabIndex = 55;
			this.BigEdit.Title0Color = System.Drawing.Color.White;
			this.BigEdit.Title0Font = new System.Drawing.Font("Verdana", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.BigEdit.Title0Num = 131;
			this.BigEdit.Title0Text = "ZIGZAG 2";
			this.BigEdit.Title0Y = 12;
			this.BigEdit.Title1Color = System.Drawing.Color.White;
			this.BigEdit.Title1Enabled = false;
			this.BigEdit.Title1Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.BigEdit.Title1Num = -1;
			this.BigEdit.Title1Text = "";
			this.BigEdit.Title1Y = 25;
			this.BigEdit.UnitColor = System.Drawing.Color.Black;
			this.BigEdit.UnitFont = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.BigEdit.UnitNum = -1;
			this.BigEdit.UnitText = "";
			this.BigEdit.UnitY = 72;
		this.BigEdit.Click += new System.EventHandler(this.Draft_Click);
			// 
			// UnitaryEdit
			// 
			this.UnitaryEdit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.UnitaryEdit.Dato = "";
			this.UnitaryEdit.DatoColor = System.Drawing.Color.Black;
			this.UnitaryEdit.DatoFont = new System.Drawing.Font("Verdana", 28F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.UnitaryEdit.DatoY = 55;
			this.UnitaryEdit.Idioma = -1;
		this.UnitaryEdit.ImageBack0 = ((System.Drawing.Image)(resources.GetObject("UnitaryEdit.ImageBack0")));
			this.UnitaryEdit.Location = new System.Drawing.Point(598, 3);
			this.UnitaryEdit.MargenDatoUnit = 1;
			this.UnitaryEdit.Name = "UnitaryEdit";
			this.UnitaryEdit.Size = new System.Drawing.Size(190, 116);
			this.UnitaryEdit.TabIndex = 56;
			this.UnitaryEdit.Title0Color = System.Drawing.Color.White;
			this.UnitaryEdit.Title0Font = new System.Drawing.Font("Verdana", 14F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.UnitaryEdit.Title0Num = 76;
			this.UnitaryEdit.Title0Text = "ZIGZAG 2";
			this.UnitaryEdit.Title0Y = 12;
			this.UnitaryEdit.Title1Color = System.Drawing.Color.White;
			this.UnitaryEdit.Title1Enabled = false;
			this.UnitaryEdit.Title1Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.UnitaryEdit.Title1Num = -1;
			this.UnitaryEdit.Title1Text = "";
			this.UnitaryEdit.Title1Y = 25;
			this.UnitaryEdit.UnitColor = System.Drawing.Color.Black;
			this.UnitaryEdit.UnitFont = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.UnitaryEdit.UnitNum = -1;
			this.UnitaryEdit.UnitText = "";
			this.UnitaryEdit.UnitY = 72;
		this.UnitaryEdit.Click += new System.EventHandler(this.Big_Click);
			// 
			// ModoOrientacion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Navy;
			this.ClientSize = new System.Drawing.Size(798, 123);
			this.ControlBox = false;
			this.Controls.Add(this.UnitaryEdit);
			this.Controls.Add(this.BigEdit);
			this.Controls.Add(this.DraftEdit);
			this.Controls.Add(this.FreeEdit);
			this.Name = "ModoOrientacion";
			this.Text = "VideoEditorForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
