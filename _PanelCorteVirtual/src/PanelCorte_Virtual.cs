/*
 * Draws a row of numbered trapezoid "sections" into an offscreen bitmap, fills each one with the
 * active or inactive brush, and copies that bitmap to the screen on paint. UpdatePoints computes
 * the trapezoid corners and label positions from the control size and the layout settings, and
 * DrawInfo renders them and calls Invalidate. Almost every property setter stores its value and
 * then calls UpdatePoints and DrawInfo(true) in that order, so geometry is always refreshed before
 * drawing. The resize handler replaces the bitmap and its Graphics, and UpdateSections only
 * changes the Active flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _PanelCorteVirtual
{
	/// <summary>
	/// One section's state: its four polygon corners, the top-left point of its number label, and
	/// whether it is filled with the active brush.
	/// </summary>
	public class CSectionObject
	{
		public float TextX;
		public float TextY;
		/// <summary>
		/// UpdatePoints fills these as bottom-left, top-left, top-right, bottom-right, which makes
		/// a trapezoid narrower at the top.
		/// </summary>
		public Point[] Puntos = new System.Drawing.Point[4];
		public bool Active = true;
	}	// Fin de Clase

	
    public class PanelCorteVirtual : System.Windows.Forms.UserControl
    {
		private System.ComponentModel.IContainer components;

		bool _VisibleSection = true;
		/// <summary>
		/// Each color is kept twice: the brush used to draw and the matching _aux Color the getter
		/// returns; the setters replace both together.
		/// </summary>
		Font _Font = new Font("Arial", 14, FontStyle.Bold);
		SolidBrush _SectionTextColor = new SolidBrush(Color.Black);
		Color _SectionTextColor_aux = Color.Black;
		SolidBrush _SectionActiveColor = new SolidBrush(Color.Green);
		Color _SectionActiveColor_aux = Color.Green;
		SolidBrush _SectionNoActiveColor = new SolidBrush(Color.Gray);
		Color _SectionNoActiveColor_aux = Color.Gray;
		int _SeccionMarginHor = 3;
		int _SeccionMarginInter = 10;
		int _SeccionWidth = 30;
		int _SectionPorcentWidthTopLess = 30;
		int _SectionCount = 5;

		public List<CSectionObject> ListSections = new List<CSectionObject>();

		//-----------------------------------------
		//	Notas: Bitmap de dibujo
		//-----------------------------------------
		Bitmap _bmp;
		/// <summary>
		/// Draws into _bmp, and the resize handler creates and releases the two together.
		/// </summary>
		Graphics _gr;

		//-----------------------------------------
		//	FUNCTION: Constructor de Clase
		//-----------------------------------------
		public PanelCorteVirtual()
		{
			InitializeComponent();
			this.Height = 37;
			this.Width = 800;
			// The resize handler has made one of this size unless the size was already this.
			if (_bmp == null)
			{
				_bmp = new Bitmap(this.Width, this.Height);
				_gr = Graphics.FromImage(_bmp);
			}
			// ListSections is empty until this setter builds three sections and draws them.
			this.SectionCount = 3;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (disposing)
			{
				// Releases the Graphics before the bitmap it was created from, then the three
				// brushes this control created.
				_gr.Dispose();
				_bmp.Dispose();
				_SectionTextColor.Dispose();
				_SectionActiveColor.Dispose();
				_SectionNoActiveColor.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelCorteVirtual));
			this.SuspendLayout();
			// 
			// PanelCorte_Virtual
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.LightYellow;
			this.Name = "PanelCorte_Virtual";
			resources.ApplyResources(this, "$this");
			this.Resize += new System.EventHandler(this.PanelCorte_Virtual_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The bitmap is sized to the whole control and drawn in full in OnPaint, so the background
		/// is never erased first.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			// do nothing.
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImage(_bmp, 0, 0);
			base.OnPaint(e);
		}

		//-----------------------------------------
		//	FUNCTION: UpdateSections
		//-----------------------------------------
		public void UpdateSections(bool[] Sections)
		{
			// When the array length differs from the section count, no flag changes, but the panel
			// is still redrawn.
			if (Sections.Length == this.ListSections.Count)
			{
				for (int i=0 ; i<Sections.Length; i++)
				{
					this.ListSections[i].Active = Sections[i];
				}
			}
			// No clear is needed, because the polygons keep their positions and repainting over
			// them replaces only the fill.
			this.DrawInfo(false);
		}
		 
		//-----------------------------------------
		//--- PROPERTIES --------------------------
		//-----------------------------------------
		//-----------------------------------------
		//--- Sección Activa ----

		public bool SectionEnable
		{
			get { return _VisibleSection; }
			set
			{
				_VisibleSection = value;
				this.DrawInfo(true);
			}
		}

		//-----------------------------------------
		//--- Fuente para la Sección ----
		public Font SectionTextFont
		{
			get { return _Font; }
			set
			{
				_Font = value;
				// Text positions are measured from the font in UpdatePoints.
				this.UpdatePoints();
				this.DrawInfo(true);
			}
		}

		//-----------------------------------------
		//--- Color de Texto ----
		public System.Drawing.Color SectionTextColor
		{
			get { return _SectionTextColor_aux; }
			set
			{
				_SectionTextColor_aux = value;
				_SectionTextColor.Dispose();
				// The old brush is disposed before it is replaced so that it does not stay in use
				// after the swap.
				_SectionTextColor = new SolidBrush(_SectionTextColor_aux);
				this.DrawInfo(true);
			}
		}

		//-----------------------------------------
		//--- Color de Sección Activa ----
		public System.Drawing.Color SectionActiveColor
		{
			get { return _SectionActiveColor_aux; }
			set
			{
				_SectionActiveColor_aux = value;
				_SectionActiveColor.Dispose();
				_SectionActiveColor = new SolidBrush(_SectionActiveColor_aux);
				this.UpdatePoints();
				this.DrawInfo(true);
			}
		}

		//-----------------------------------------
		//--- Color de Sección no Activa ----
		public System.Drawing.Color SectionNoActiveColor
		{
			get { return _SectionNoActiveColor_aux; }
			set
			{
				_SectionNoActiveColor_aux = value;
				_SectionNoActiveColor.Dispose();
				_SectionNoActiveColor = new SolidBrush(_SectionNoActiveColor_aux);
				this.UpdatePoints();
				this.DrawInfo(true);
			}
		}

		//-----------------------------------------
		//--- Margen Horizontal para la Sección ----
		public int SectionMarginHor
		{
			get { return _SeccionMarginHor; }
			set
			{
				_SeccionMarginHor = value;
				this.UpdatePoints();
				this.DrawInfo(true);
			}
		}
		
		//-----------------------------------------
		//--- Margen entre Sección para la Sección ----
		public int SectionMarginInter
		{
			get { return _SeccionMarginInter; }
			set
			{
				_SeccionMarginInter = value;
				this.UpdatePoints();
				this.DrawInfo(true);
			}
		}
	
		//-----------------------------------------
		//--- Ancho de la Sección ----
		public int SectionWidth
		{
			get { return _SeccionWidth; }
			set
			{
				_SeccionWidth = value;
				this.UpdatePoints();
				this.DrawInfo(true);
			}
		}

		//-----------------------------------------
		//--- Disminucion del Ancho del Borde superior para la Sección ----
		public int SectionPorcentTopWidthLess
		{
			get { return _SectionPorcentWidthTopLess; }
			set
			{
				// This is the percent of SectionWidth cut from each side of the top edge; with
				// width 30 and 30 percent, 9 px go from each side and the top edge spans 12 px.
				_SectionPorcentWidthTopLess =
					value;
				this.UpdatePoints();
				this.DrawInfo(true);
			}
		}

		
		//-----------------------------------------
		//--- Número de Secciones ----
		public int SectionCount
		{
			get { return _SectionCount; }
			set
			{
				_SectionCount = value;
				// Rebuilding the list creates new objects, so every section becomes Active again.
				// A count of zero or below leaves the list empty.
				this.ListSections.Clear();
				for (int i = 0; i < _SectionCount; i++)
				{
					this.ListSections.Add(new CSectionObject());
				}
				this.UpdatePoints();
				this.DrawInfo(true);
			}
		}
			
		//-----------------------------------------
		//	FUNCTION: UpdatePoints
		//-----------------------------------------
		private void UpdatePoints()
		{
			try
			{
				// Example with the defaults of width 800, 3 sections, section width 30 and gap 10:
				// wtotal = 90 + 20 = 110, Esp = (800 - 110) / 2 = 345, DisW = 9.
				int wtotal = (_SeccionWidth * ListSections.Count) + ((ListSections.Count-1) * _SeccionMarginInter);
				int Esp = (this.Width - wtotal) / 2;
				int DisW = (_SeccionWidth * _SectionPorcentWidthTopLess) / 100;
				
				for (int i = 0; i < ListSections.Count; i++)
				{
					// Section 1 starts 40 px to the right, so its corners are at x 385, 394, 406
					// and 415, and for height 37 with margin 3 they are at y 34 and 3.
					int OffsetBase = (_SeccionWidth + _SeccionMarginInter) * i;
					ListSections[i].Puntos[0].X = Esp + OffsetBase;
					ListSections[i].Puntos[0].Y = this.Height - this._SeccionMarginHor;
					ListSections[i].Puntos[1].X = Esp + OffsetBase + DisW;
					ListSections[i].Puntos[1].Y = this._SeccionMarginHor;
					ListSections[i].Puntos[2].X = Esp + OffsetBase + _SeccionWidth - DisW;
					ListSections[i].Puntos[2].Y = this._SeccionMarginHor;
					ListSections[i].Puntos[3].X = Esp + OffsetBase + _SeccionWidth;
					ListSections[i].Puntos[3].Y = this.Height - this._SeccionMarginHor;

					// Every label is centred using the width of "00", so one- and two-digit
					// numbers start at the same x.
					SizeF size = _gr.MeasureString("00",this._Font);
					ListSections[i].TextX = Esp + OffsetBase + (_SeccionWidth / 2) - (size.Width/2);
					// Height/2 is integer division, while the text height is a float, so TextY can
					// be fractional.
					ListSections[i].TextY = (this.Height/2) - (size.Height/2);
				}
			}
			catch
			{
			}
		}
		
		//-----------------------------------------
		//	FUNCTION: DrawInfo
		//-----------------------------------------
		/// <param name="ClearBack">Presionar Color de Fondo en los puntos que ahora no se utilizan</param>
		public void DrawInfo(bool ClearBack)
		{
			try
			{
				int i;
				// Hiding the sections always clears the bitmap to BackColor, whatever ClearBack
				// is.
				if (ClearBack == true || _VisibleSection == false)
					_gr.Clear(this.BackColor);
	
				if (_VisibleSection == true)
				{
					for (i = 0; i < ListSections.Count; i++)
					{
						if (ListSections[i].Active == true)
							_gr.FillPolygon(_SectionActiveColor, ListSections[i].Puntos);
						else
							_gr.FillPolygon(_SectionNoActiveColor, ListSections[i].Puntos);
						// Labels are numbered from 1, in list order, left to right.
						_gr.DrawString((i+1).ToString(), _Font, _SectionTextColor, ListSections[i].TextX, ListSections[i].TextY);
					}
				}
				// Asks for a repaint, and OnPaint then copies the updated bitmap to the screen.
				Invalidate();
			}
			catch
			{
			}
		}

		private void PanelCorte_Virtual_Resize(object sender, EventArgs e)
		{
			// The bitmap has to match the new size, because drawing is clipped to it and layout
			// uses Width and Height. A zero size keeps the old one, and a replaced one is released.
			if (this.Width == 0 || this.Height == 0)
				return;
			if (_bmp != null)
			{
				_gr.Dispose();
				_bmp.Dispose();
			}
			_bmp = new Bitmap(this.Width, this.Height);
			_gr = Graphics.FromImage(_bmp);
			// Corner positions depend on Width and Height, so they must be recomputed before the
			// redraw on the new bitmap.
			this.UpdatePoints();
			this.DrawInfo(true);
		}	// Fin de PanelCorte_Virtual_Resize().
	}	// Fin de Clase.
}	// Fin de Namespace.
