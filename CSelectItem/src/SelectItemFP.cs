/*
 * Lets the user browse, open, create, rename, delete, reset and export jobs, each stored as a set
 * of files sharing one base name in one directory. The constructor loads settings through BackInfo
 * and copies them into the static OpenGl, MapJob and CurvaClass state. Picking a list item runs
 * FileChangeEvent, which loads that job into MapJob and CurvaClass, redraws it and fills the
 * figure tiles from InfoExtra. Buttons that end the form write their outcome fields, blank the
 * form and start _Timer2, whose tick closes it after 200 ms. _Timer1 serves two jobs: the first
 * redraw after load, and the delayed screen capture of an export.
 */
namespace CSelectItem
{
    using CMensajesFP;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using _Curvas;
    using _GarnoRa;
    using _InfoExtraShp;
    using _MapJob;
    using _OpenGL;
    using _TeclaFP_B_V1;
    using _TeclaFPSimple;
    using BackInfoV10;
    using TypesPoint;

    /// <summary>
    /// Job picker form. It lists the files in MyDirectory with extension extensionfi and previews
    /// the loaded job through the static OpenGl, MapJob and CurvaClass state. The outcome goes back
    /// to the caller in ResuKeyGestionMap, ItemSelected, NameNewMap and IsSelectNewMap.
    /// </summary>
    public class SelectItemFP : Form
    {
        private IContainer components;
        private ImageList imageList1;
        public ListView listView1;
        private Panel _Panel1;
        private TeclaFPB _TecInfo;
        private TeclaFPB _TecInfoTime;
        private TeclaFPB _TecInfoFert;
        private TeclaFPB _TecEx;
        private TeclaFPSimple _TecsNew;
        private TeclaFPSimple _TecsDelete;
        private TeclaFPSimple _TecsExit;
        private TeclaFPSimple _TecsCopy;
        private TeclaFPSimple _TecsOk;
        private TeclaFPB _TecsHa;
        private TeclaFPB _TecInfoPorc_Ideal;
        private TeclaFPB _TecInfoLabor;
        private TeclaFPB _TecInfoPorc_Trab;
        private RadioButton _RBtn_Ends10;
        private RadioButton _RBtn_Bordes;
        private Panel _Panel_TypeCurve;
        private TeclaFPSimple _TecsBack;
        private RadioButton _RBtn_Perimetral;
        private RadioButton _RBtn_Enc2Lat;
        private System.Windows.Forms.Timer _Timer1;
        private TeclaFPSimple _TecsRecluse;
        private TeclaFPSimple _TecsRenombrar;
        private Panel _Panel_Left;
        private Panel _Panel_Right;
        private System.Windows.Forms.Timer _Timer2;
        /// <summary>
        /// Starts as None. New, MAP or Back is written before the form closes, and the caller reads
        /// it afterwards.
        /// </summary>
        public TypeKeyGestionMap ResuKeyGestionMap;
        /// <summary>
        /// Set to true only by TecsNew_Click, once a name with no existing extensionfi file is
        /// entered.
        /// </summary>
        public bool IsSelectNewMap;
        public string NameNewMap;
        /// <summary>
        /// Base name, without extension, of the job chosen with Ok or produced by a rename. It is
        /// also the name the reset in TecsPicture_Click saves its zeroed totals under.
        /// </summary>
        public string ItemSelected;
        /// <summary>
        /// Every job path here is built as MyDirectory, a backslash, the base name and an
        /// extension.
        /// </summary>
        private string MyDirectory = "";
        /// <summary>
        /// The files a job is kept in: map (MapJob), guidance lines (CurvaClass), totals (InfoExtra).
        /// </summary>
        private static readonly string[] ExtensionesTrabajo = { ".GUAx", ".GUAd", ".GUAc", ".jkl", ".jil", ".lhl", ".ihi", ".lote", ".vari" };
        /// <summary>
        /// Extension with its dot. It decides which files are listed, and which new or renamed name
        /// counts as already taken.
        /// </summary>
        private string extensionfi;
        /// <summary>
        /// Holds the totals last read by GetLoteFromFile. TecsPicture_Click zeroes these same
        /// values and saves them.
        /// </summary>
        private InfoExtra Infoex;
        /// <summary>
        /// Mirrors MapJob.MainFileHeader.TypeGuie. It is read on load and written by the radio
        /// button handlers.
        /// </summary>
        private TypeCuves TypeCurve;
        /// <summary>
        /// Arms the capture in Timer1_Tick. It is cleared at the start of every Copy press and set
        /// only when an export is to go ahead.
        /// </summary>
        private bool DoExportPicture = false;
        /// <summary>
        /// True while the preview is enlarged. A background click toggles it and the first Copy
        /// press sets it. It also decides whether Copy enlarges or exports.
        /// </summary>
        private bool SavePicture;

        /// <summary>
        /// Native GDI calls from coredll.dll. SaveScreenPicture uses them to copy the screen device
        /// context into a bitmap.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "BitBlt")]
        private static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, TypeOp dwRop);
        [DllImport("coredll.dll", EntryPoint = "GetDC")]
        private static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("coredll.dll", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        /// <summary>
        /// Every dialog this shows is modal, so each handler waits for the answer before going on.
        /// </summary>
        private Mensaje mensaje1 = new Mensaje();
        /// <summary>
        /// True until Timer1's first tick has redrawn the preview. After that, ticks only serve
        /// exports.
        /// </summary>
        private bool NewPictureData = true;
        /// <summary>
        /// Multiplies the camera height in ReloadPicture. It is public, so a caller can change it
        /// before the form draws.
        /// </summary>
        public float FactorAjusteZoom = 0.9f;

        /// <summary>
        /// GDI raster operation that copies the source pixels unchanged to the destination.
        /// </summary>
        private enum TypeOp : uint
        {
            SRCCOPY = 0x00CC0020
        }

        /// <summary>
        /// Order matters here. InitializeComponent creates the controls and imageList1,
        /// GetInfoFromRegistry fills the BackInfo values read below and in IniOpenGl, and IniOpenGl
        /// must run before any drawing.
        /// </summary>
        public SelectItemFP(string fullPath, string extensionFile, Image image, bool FileIsOpen)
        {
            // Created first, from the job directory, so a FileChangeEvent call later in this
            // constructor can already read totals.
            Infoex = new InfoExtra(fullPath);
            ResuKeyGestionMap = TypeKeyGestionMap.None;
            MyDirectory = fullPath;
            extensionfi = extensionFile;
            this.InitializeComponent();
            BackInfoV10.BackInfo.GetInfoFromRegistry();
            // The only image, index 0, is the one ReloadFileDir gives every list item.
            this.imageList1.Images.Add(image);
            IniOpenGl();
            // The figure tiles are created with UIdioma 1 in InitializeComponent. These lines
            // replace that with the configured language.
            this._TecsHa.UIdioma = BackInfo.Idioma;
            this._TecInfoPorc_Ideal.UIdioma = BackInfo.Idioma;
            this._TecInfoLabor.UIdioma = BackInfo.Idioma;
            this._TecInfoPorc_Trab.UIdioma = BackInfo.Idioma;
            this._TecInfo.UIdioma = BackInfo.Idioma;
            this._TecEx.UIdioma = BackInfo.Idioma;
            this._TecInfoFert.UIdioma = BackInfo.Idioma;
            this._TecInfoTime.UIdioma = BackInfo.Idioma;
            // With a job already open, BackInfo.FileToJob is loaded and drawn. Otherwise the
            // preview is drawn from whatever MapJob holds at this point.
            if (FileIsOpen)
            {
                this.FileChangeEvent(BackInfo.FileToJob);
            }
            else
            {
                this.ReloadPicture();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control in pixels for a 798×455 client area. The list spans x
        /// 0–316. The left panel sits at (316, 254). The figure column runs from x 531 to 722, and
        /// the button column from 722 to 798. Exit shares Back's click handler. Timer1 ticks every
        /// 1000 ms and Timer2 every 200 ms. The figure tiles and the guidance type panel start
        /// disabled, and FileChangeEvent enables them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(SelectItemFP));
            this.listView1 = new ListView();
            this.imageList1 = new ImageList();
            this._Panel1 = new Panel();
            this._TecsBack = new _TeclaFPSimple.TeclaFPSimple();
            this._TecsOk = new _TeclaFPSimple.TeclaFPSimple();
            this._TecsCopy = new _TeclaFPSimple.TeclaFPSimple();
            this._TecsDelete = new _TeclaFPSimple.TeclaFPSimple();
            this._TecsNew = new _TeclaFPSimple.TeclaFPSimple();
            this._TecsExit = new _TeclaFPSimple.TeclaFPSimple();
            this._TecEx = new _TeclaFP_B_V1.TeclaFPB();
            this._TecInfoFert = new _TeclaFP_B_V1.TeclaFPB();
            this._TecInfoTime = new _TeclaFP_B_V1.TeclaFPB();
            this._TecInfo = new _TeclaFP_B_V1.TeclaFPB();
            this._TecsHa = new _TeclaFP_B_V1.TeclaFPB();
            this._TecInfoPorc_Ideal = new _TeclaFP_B_V1.TeclaFPB();
            this._TecInfoLabor = new _TeclaFP_B_V1.TeclaFPB();
            this._TecInfoPorc_Trab = new _TeclaFP_B_V1.TeclaFPB();
            this._RBtn_Ends10 = new RadioButton();
            this._RBtn_Bordes = new RadioButton();
            this._Panel_TypeCurve = new Panel();
            this._RBtn_Enc2Lat = new RadioButton();
            this._RBtn_Perimetral = new RadioButton();
            this._Timer1 = new System.Windows.Forms.Timer();
            this._TecsRecluse = new _TeclaFPSimple.TeclaFPSimple();
            this._TecsRenombrar = new _TeclaFPSimple.TeclaFPSimple();
            this._Panel_Left = new Panel();
            this._Panel_Right = new Panel();
            this._Timer2 = new System.Windows.Forms.Timer();
            this._Panel1.SuspendLayout();
            this._Panel_TypeCurve.SuspendLayout();
            this._Panel_Left.SuspendLayout();
            this._Panel_Right.SuspendLayout();
            base.SuspendLayout();
            this.listView1.BackColor = Color.White;
            this.listView1.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular);
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(0x13c, 0x1c7);
            this.listView1.TabIndex = 0;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.imageList1.ImageSize = new Size(50, 50);
            this._Panel1.BackColor = Color.White;
            this._Panel1.Controls.Add(this._TecsBack);
            this._Panel1.Controls.Add(this._TecsOk);
            this._Panel1.Controls.Add(this._TecsCopy);
            this._Panel1.Controls.Add(this._TecsDelete);
            this._Panel1.Controls.Add(this._TecsNew);
            this._Panel1.Controls.Add(this._TecsExit);
            this._Panel1.Location = new Point(0x2d2, 0);
            this._Panel1.Name = "Panel1";
            this._Panel1.Size = new Size(0x4c, 0x1c7);
            this._TecsBack.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this._TecsBack.ImageBack0 = (Image) manager.GetObject("TecsBack.ImageBack0");
            this._TecsBack.ImageBack1 = (Image) manager.GetObject("TecsBack.ImageBack1");
            this._TecsBack.Location = new Point(3, 0x133);
            this._TecsBack.Name = "_TecsBack";
            this._TecsBack.Size = new Size(70, 70);
            this._TecsBack.TabIndex = 7;
            this._TecsBack.Click += new EventHandler(this.TecsBack_Click);
            this._TecsOk.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this._TecsOk.ImageBack0 = (Image) manager.GetObject("TecsOk.ImageBack0");
            this._TecsOk.ImageBack1 = (Image) manager.GetObject("TecsOk.ImageBack1");
            this._TecsOk.Location = new Point(3, 79);
            this._TecsOk.Name = "_TecsOk";
            this._TecsOk.Size = new Size(70, 70);
            this._TecsOk.TabIndex = 6;
            this._TecsOk.Click += new EventHandler(this.TecsOk_Click);
            this._TecsCopy.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this._TecsCopy.ImageBack0 = (Image) manager.GetObject("TecsCopy.ImageBack0");
            this._TecsCopy.ImageBack1 = (Image) manager.GetObject("TecsCopy.ImageBack1");
            this._TecsCopy.Location = new Point(3, 231);
            this._TecsCopy.Name = "_TecsCopy";
            this._TecsCopy.Size = new Size(70, 70);
            this._TecsCopy.TabIndex = 5;
            this._TecsCopy.Click += new EventHandler(this.TecsCopy_Click);
            this._TecsDelete.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this._TecsDelete.ImageBack0 = (Image) manager.GetObject("TecsDelete.ImageBack0");
            this._TecsDelete.ImageBack1 = (Image) manager.GetObject("TecsDelete.ImageBack1");
            this._TecsDelete.Location = new Point(3, 155);
            this._TecsDelete.Name = "_TecsDelete";
            this._TecsDelete.Size = new Size(70, 70);
            this._TecsDelete.TabIndex = 3;
            this._TecsDelete.Click += new EventHandler(this.TecsDelete_Click);
            this._TecsNew.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this._TecsNew.ImageBack0 = (Image) manager.GetObject("TecsNew.ImageBack0");
            this._TecsNew.ImageBack1 = (Image) manager.GetObject("TecsNew.ImageBack1");
            this._TecsNew.Location = new Point(3, 3);
            this._TecsNew.Name = "_TecsNew";
            this._TecsNew.Size = new Size(70, 70);
            this._TecsNew.TabIndex = 2;
            this._TecsNew.Click += new EventHandler(this.TecsNew_Click);
            this._TecsExit.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this._TecsExit.ImageBack0 = (Image) manager.GetObject("TecsExit.ImageBack0");
            this._TecsExit.ImageBack1 = (Image) manager.GetObject("TecsExit.ImageBack1");
            this._TecsExit.Location = new Point(3, 382);
            this._TecsExit.Name = "_TecsExit";
            this._TecsExit.Size = new Size(70, 70);
            this._TecsExit.TabIndex = 4;
            this._TecsExit.Click += new EventHandler(this.TecsBack_Click);
            this._TecEx.BackColor = Color.White;
            this._TecEx.Enabled = false;
            this._TecEx.Location = new Point(3, 401);
            this._TecEx.Name = "_TecEx";
            this._TecEx.Size = new Size(0xbb, 0x34);
            this._TecEx.TabIndex = 3;
            this._TecEx.UDato = "F2";
            this._TecEx.UDatoColor = Color.Black;
            this._TecEx.UDatoFont = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            this._TecEx.UIdioma = 1;
            this._TecEx.UMargenDatoUnit = 10;
            this._TecEx.URotuloColor = Color.FromArgb(0x80, 0x80, 0xff);
            this._TecEx.URotuloHeight = 20;
            this._TecEx.UTitleColor = Color.Black;
            this._TecEx.UTitleFont = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
            this._TecEx.UTitleNum = 125;
            this._TecEx.UTitleText = "";
            this._TecEx.UUnitColor = Color.Black;
            this._TecEx.UUnitFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._TecEx.UUnitNum = 126;
            this._TecEx.UUnitText = "";
            this._TecInfoFert.BackColor = Color.White;
            this._TecInfoFert.Enabled = false;
            this._TecInfoFert.Location = new Point(3, 344);
            this._TecInfoFert.Name = "_TecInfoFert";
            this._TecInfoFert.Size = new Size(0xbb, 0x34);
            this._TecInfoFert.TabIndex = 3;
            this._TecInfoFert.UDato = "F2";
            this._TecInfoFert.UDatoColor = Color.Black;
            this._TecInfoFert.UDatoFont = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            this._TecInfoFert.UIdioma = 1;
            this._TecInfoFert.UMargenDatoUnit = 10;
            this._TecInfoFert.URotuloColor = Color.FromArgb(0x80, 0x80, 0xff);
            this._TecInfoFert.URotuloHeight = 20;
            this._TecInfoFert.UTitleColor = Color.Black;
            this._TecInfoFert.UTitleFont = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
            this._TecInfoFert.UTitleNum = 123;
            this._TecInfoFert.UTitleText = "";
            this._TecInfoFert.UUnitColor = Color.Black;
            this._TecInfoFert.UUnitFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._TecInfoFert.UUnitNum = 124;
            this._TecInfoFert.UUnitText = "";
            this._TecInfoTime.BackColor = Color.White;
            this._TecInfoTime.Enabled = false;
            this._TecInfoTime.Location = new Point(3, 287);
            this._TecInfoTime.Name = "_TecInfoTime";
            this._TecInfoTime.Size = new Size(0xbb, 0x34);
            this._TecInfoTime.TabIndex = 3;
            this._TecInfoTime.UDato = "F2";
            this._TecInfoTime.UDatoColor = Color.Black;
            this._TecInfoTime.UDatoFont = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            this._TecInfoTime.UIdioma = 1;
            this._TecInfoTime.UMargenDatoUnit = 10;
            this._TecInfoTime.URotuloColor = Color.FromArgb(0x80, 0x80, 0xff);
            this._TecInfoTime.URotuloHeight = 20;
            this._TecInfoTime.UTitleColor = Color.Black;
            this._TecInfoTime.UTitleFont = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
            this._TecInfoTime.UTitleNum = 121;
            this._TecInfoTime.UTitleText = "";
            this._TecInfoTime.UUnitColor = Color.Black;
            this._TecInfoTime.UUnitFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._TecInfoTime.UUnitNum = 122;
            this._TecInfoTime.UUnitText = "";
            this._TecInfo.BackColor = Color.White;
            this._TecInfo.Enabled = false;
            this._TecInfo.Location = new Point(3, 230);
            this._TecInfo.Name = "_TecInfo";
            this._TecInfo.Size = new Size(0xbb, 0x34);
            this._TecInfo.TabIndex = 3;
            this._TecInfo.UDato = "F2";
            this._TecInfo.UDatoColor = Color.Black;
            this._TecInfo.UDatoFont = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            this._TecInfo.UIdioma = 1;
            this._TecInfo.UMargenDatoUnit = 10;
            this._TecInfo.URotuloColor = Color.FromArgb(0x80, 0x80, 0xff);
            this._TecInfo.URotuloHeight = 20;
            this._TecInfo.UTitleColor = Color.Black;
            this._TecInfo.UTitleFont = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
            this._TecInfo.UTitleNum = 120;
            this._TecInfo.UTitleText = "";
            this._TecInfo.UUnitColor = Color.Black;
            this._TecInfo.UUnitFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._TecInfo.UUnitNum = 115;
            this._TecInfo.UUnitText = "";
            this._TecsHa.BackColor = Color.White;
            this._TecsHa.Enabled = false;
            this._TecsHa.Location = new Point(3, 2);
            this._TecsHa.Name = "_TecsHa";
            this._TecsHa.Size = new Size(0xbb, 0x34);
            this._TecsHa.TabIndex = 7;
            this._TecsHa.UDato = "F2";
            this._TecsHa.UDatoColor = Color.Black;
            this._TecsHa.UDatoFont = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            this._TecsHa.UIdioma = 1;
            this._TecsHa.UMargenDatoUnit = 10;
            this._TecsHa.URotuloColor = Color.FromArgb(0x80, 0x80, 0xff);
            this._TecsHa.URotuloHeight = 20;
            this._TecsHa.UTitleColor = Color.Black;
            this._TecsHa.UTitleFont = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
            this._TecsHa.UTitleNum = 114;
            this._TecsHa.UTitleText = "";
            this._TecsHa.UUnitColor = Color.Black;
            this._TecsHa.UUnitFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._TecsHa.UUnitNum = 115;
            this._TecsHa.UUnitText = "";
            this._TecInfoPorc_Ideal.BackColor = Color.White;
            this._TecInfoPorc_Ideal.Enabled = false;
            this._TecInfoPorc_Ideal.Location = new Point(3, 59);
            this._TecInfoPorc_Ideal.Name = "_TecInfoPorc_Ideal";
            this._TecInfoPorc_Ideal.Size = new Size(0xbb, 0x34);
            this._TecInfoPorc_Ideal.TabIndex = 8;
            this._TecInfoPorc_Ideal.UDato = "55,65 [Has]";
            this._TecInfoPorc_Ideal.UDatoColor = Color.Black;
            this._TecInfoPorc_Ideal.UDatoFont = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            this._TecInfoPorc_Ideal.UIdioma = 1;
            this._TecInfoPorc_Ideal.UMargenDatoUnit = 10;
            this._TecInfoPorc_Ideal.URotuloColor = Color.FromArgb(0x80, 0x80, 0xff);
            this._TecInfoPorc_Ideal.URotuloHeight = 20;
            this._TecInfoPorc_Ideal.UTitleColor = Color.Black;
            this._TecInfoPorc_Ideal.UTitleFont = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
            this._TecInfoPorc_Ideal.UTitleNum = 116;
            this._TecInfoPorc_Ideal.UTitleText = "";
            this._TecInfoPorc_Ideal.UUnitColor = Color.Black;
            this._TecInfoPorc_Ideal.UUnitFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._TecInfoPorc_Ideal.UUnitNum = -1;
            this._TecInfoPorc_Ideal.UUnitText = "[%]";
            this._TecInfoLabor.BackColor = Color.White;
            this._TecInfoLabor.Enabled = false;
            this._TecInfoLabor.Location = new Point(3, 116);
            this._TecInfoLabor.Name = "_TecInfoLabor";
            this._TecInfoLabor.Size = new Size(0xbb, 0x34);
            this._TecInfoLabor.TabIndex = 9;
            this._TecInfoLabor.UDato = "F2";
            this._TecInfoLabor.UDatoColor = Color.Black;
            this._TecInfoLabor.UDatoFont = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            this._TecInfoLabor.UIdioma = 1;
            this._TecInfoLabor.UMargenDatoUnit = 10;
            this._TecInfoLabor.URotuloColor = Color.FromArgb(0x80, 0x80, 0xff);
            this._TecInfoLabor.URotuloHeight = 20;
            this._TecInfoLabor.UTitleColor = Color.Black;
            this._TecInfoLabor.UTitleFont = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
            this._TecInfoLabor.UTitleNum = 117;
            this._TecInfoLabor.UTitleText = "";
            this._TecInfoLabor.UUnitColor = Color.Black;
            this._TecInfoLabor.UUnitFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._TecInfoLabor.UUnitNum = -1;
            this._TecInfoLabor.UUnitText = "[%]";
            this._TecInfoPorc_Trab.BackColor = Color.White;
            this._TecInfoPorc_Trab.Enabled = false;
            this._TecInfoPorc_Trab.Location = new Point(3, 173);
            this._TecInfoPorc_Trab.Name = "_TecInfoPorc_Trab";
            this._TecInfoPorc_Trab.Size = new Size(0xbb, 0x34);
            this._TecInfoPorc_Trab.TabIndex = 10;
            this._TecInfoPorc_Trab.UDato = "F2";
            this._TecInfoPorc_Trab.UDatoColor = Color.Black;
            this._TecInfoPorc_Trab.UDatoFont = new Font("Microsoft Sans Serif", 18f, FontStyle.Bold);
            this._TecInfoPorc_Trab.UIdioma = 1;
            this._TecInfoPorc_Trab.UMargenDatoUnit = 10;
            this._TecInfoPorc_Trab.URotuloColor = Color.FromArgb(0x80, 0x80, 0xff);
            this._TecInfoPorc_Trab.URotuloHeight = 20;
            this._TecInfoPorc_Trab.UTitleColor = Color.Black;
            this._TecInfoPorc_Trab.UTitleFont = new Font("Microsoft Sans Serif", 11f, FontStyle.Bold);
            this._TecInfoPorc_Trab.UTitleNum = 118;
            this._TecInfoPorc_Trab.UTitleText = "";
            this._TecInfoPorc_Trab.UUnitColor = Color.Black;
            this._TecInfoPorc_Trab.UUnitFont = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._TecInfoPorc_Trab.UUnitNum = 119;
            this._TecInfoPorc_Trab.UUnitText = "";
            this._RBtn_Ends10.BackColor = Color.White;
            this._RBtn_Ends10.Checked = true;
            this._RBtn_Ends10.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._RBtn_Ends10.Location = new Point(3, 3);
            this._RBtn_Ends10.Name = "RBtn_Ends10";
            this._RBtn_Ends10.Size = new Size(0xb9, 20);
            this._RBtn_Ends10.TabIndex = 11;
            this._RBtn_Ends10.Text = "Ends 1-pt 0.1 (M)";
            this._RBtn_Ends10.CheckedChanged += new EventHandler(this.RBtn_Ends10_CheckedChanged);
            this._RBtn_Bordes.BackColor = Color.White;
            this._RBtn_Bordes.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._RBtn_Bordes.Location = new Point(3, 0x1f);
            this._RBtn_Bordes.Name = "RBtn_Bordes";
            this._RBtn_Bordes.Size = new Size(0xcb, 20);
            this._RBtn_Bordes.TabIndex = 12;
            this._RBtn_Bordes.TabStop = false;
            this._RBtn_Bordes.Text = "23-ft Complementarios";
            this._RBtn_Bordes.CheckedChanged += new EventHandler(this.RBtn_Bordes_CheckedChanged);
            this._Panel_TypeCurve.BackColor = SystemColors.ActiveCaptionText;
            this._Panel_TypeCurve.Controls.Add(this._RBtn_Enc2Lat);
            this._Panel_TypeCurve.Controls.Add(this._RBtn_Perimetral);
            this._Panel_TypeCurve.Controls.Add(this._RBtn_Ends10);
            this._Panel_TypeCurve.Controls.Add(this._RBtn_Bordes);
            this._Panel_TypeCurve.Enabled = false;
            this._Panel_TypeCurve.Location = new Point(3, 3);
            this._Panel_TypeCurve.Name = "Panel1";
            this._Panel_TypeCurve.Size = new Size(210, 0x75);
            this._RBtn_Enc2Lat.BackColor = Color.White;
            this._RBtn_Enc2Lat.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._RBtn_Enc2Lat.Location = new Point(3, 0x57);
            this._RBtn_Enc2Lat.Name = "RBtn_Enc2Lat";
            this._RBtn_Enc2Lat.Size = new Size(0xcb, 20);
            this._RBtn_Enc2Lat.TabIndex = 14;
            this._RBtn_Enc2Lat.TabStop = false;
            this._RBtn_Enc2Lat.Text = "23-ft Enc 2-Lat";
            this._RBtn_Perimetral.BackColor = Color.White;
            this._RBtn_Perimetral.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this._RBtn_Perimetral.Location = new Point(3, 0x3d);
            this._RBtn_Perimetral.Name = "RBtn_Perimetral";
            this._RBtn_Perimetral.Size = new Size(0xcb, 20);
            this._RBtn_Perimetral.TabIndex = 13;
            this._RBtn_Perimetral.TabStop = false;
            this._RBtn_Perimetral.Text = "23-ft Perimetral";
            this._RBtn_Perimetral.CheckedChanged += new EventHandler(this.RBtn_Perimetral_CheckedChanged);
            this._Timer1.Interval = 0x3e8;
            this._Timer1.Tick += new EventHandler(this.Timer1_Tick);
            this._TecsRecluse.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this._TecsRecluse.ImageBack0 = (Image) manager.GetObject("TecsRecluse.ImageBack0");
            this._TecsRecluse.ImageBack1 = (Image) manager.GetObject("TecsRecluse.ImageBack1");
            this._TecsRecluse.Location = new Point(3, 0x7d);
            this._TecsRecluse.Name = "_TecsRecluse";
            this._TecsRecluse.Size = new Size(70, 70);
            this._TecsRecluse.TabIndex = 12;
            this._TecsRecluse.Click += new EventHandler(this.TecsPicture_Click);
            this._TecsRenombrar.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this._TecsRenombrar.ImageBack0 = (Image) manager.GetObject("TecsRenombrar.ImageBack0");
            this._TecsRenombrar.ImageBack1 = (Image) manager.GetObject("TecsRenombrar.ImageBack1");
            this._TecsRenombrar.Location = new Point(79, 0x7d);
            this._TecsRenombrar.Name = "_TecsRenombrar";
            this._TecsRenombrar.Size = new Size(70, 70);
            this._TecsRenombrar.TabIndex = 13;
            this._TecsRenombrar.Click += new EventHandler(this.TecsRenombrar_Click);
            this._Panel_Left.BackColor = Color.Navy;
            this._Panel_Left.Controls.Add(this._Panel_TypeCurve);
            this._Panel_Left.Controls.Add(this._TecsRenombrar);
            this._Panel_Left.Controls.Add(this._TecsRecluse);
            this._Panel_Left.Location = new Point(0x13c, 0xfe);
            this._Panel_Left.Name = "Panel_Left";
            this._Panel_Left.Size = new Size(0xd7, 0xc9);
            this._Panel_Right.BackColor = Color.Navy;
            this._Panel_Right.Controls.Add(this._TecsHa);
            this._Panel_Right.Controls.Add(this._TecInfo);
            this._Panel_Right.Controls.Add(this._TecInfoPorc_Trab);
            this._Panel_Right.Controls.Add(this._TecInfoTime);
            this._Panel_Right.Controls.Add(this._TecInfoLabor);
            this._Panel_Right.Controls.Add(this._TecInfoFert);
            this._Panel_Right.Controls.Add(this._TecInfoPorc_Ideal);
            this._Panel_Right.Controls.Add(this._TecEx);
            this._Panel_Right.Location = new Point(531, 0);
            this._Panel_Right.Name = "Panel_Right";
            this._Panel_Right.Size = new Size(0xbf, 0x1c7);
            this._Timer2.Interval = 200;
            this._Timer2.Tick += new EventHandler(this.Timer_2_Tick);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x31e, 0x1c7);
            base.ControlBox = false;
            base.Controls.Add(this._Panel_Right);
            base.Controls.Add(this._Panel_Left);
            base.Controls.Add(this._Panel1);
            base.Controls.Add(this.listView1);
            base.Name = "SelectItemFP";
            this.Text = "XP... Selections";
            base.Load += new EventHandler(this.SelectItemFP_Load);
            base.Paint += new PaintEventHandler(this.SelectFP_Paint);
            base.Click += new EventHandler(this.SelectItemFP_Click);
            this._Panel1.ResumeLayout(false);
            this._Panel_TypeCurve.ResumeLayout(false);
            this._Panel_Left.ResumeLayout(false);
            this._Panel_Right.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Timer1 is started so that its first tick redraws the preview once the form is showing.
        /// </summary>
        private void SelectItemFP_Load(object sender, EventArgs e)
        {
            this.ReloadFileDir();
            this._Timer1.Enabled = true;
        }

        private void TecsExit_Click(object sender, EventArgs e)
        {
            this.TempVisible(false);
            this._Timer2.Enabled = true;
        }

        /// <summary>
        /// Loads job "path", a name without extension under MyDirectory, into MapJob and
        /// CurvaClass, redraws it and fills the figure panels. Every exception is swallowed, so a
        /// failure partway leaves the panels set before it updated and the rest stale.
        /// </summary>
        private void FileChangeEvent(string path)
        {
            try
            {
                // If the .shp does not exist, File.GetCreationTime returns a fixed placeholder
                // time instead of throwing.
                this.Text = "FMV2010         " + path + "         " + File.GetCreationTime(this.MyDirectory + @"\" + path + ".shp").ToString() + ". XXº";
                // The tiles are enabled before any loading, so they stay enabled even if a later
                // step throws.
                this._TecsHa.Enabled = true;
                this._TecInfo.Enabled = true;
                this._TecInfoPorc_Ideal.Enabled = true;
                this._TecInfoLabor.Enabled = true;
                this._TecInfoPorc_Trab.Enabled = true;
                this._TecEx.Enabled = true;
                this._TecInfoFert.Enabled = true;
                this._TecInfoTime.Enabled = true;
                // MapJob must be loaded before ReloadPicture and before TypeGuie is read.
                // WidthWork is applied again after loading.
                MapJob.LoadListsFromFileV1(path);
                MapJob.WidthWork = (float) BackInfo.AnchoLabor;
                MapJob.EnableAllScreen = true;
                // Guidance lines are loaded before ReloadPicture, so the redraw shows them with
                // the new map.
                CurvaClass.LoadListsFromFile(path);
                this.ReloadPicture();
                this._Panel_TypeCurve.Enabled = true;
                // Setting Checked raises CheckedChanged only when the selection actually changes.
                // The Ends10, Bordes and Perimetral handlers then write TypeGuie back and save the
                // job. _RBtn_Enc2Lat has no handler, and a TypeGuie matching no case leaves the
                // previous button checked.
                this.TypeCurve = (TypeCuves) MapJob.MainFileHeader.TypeGuie;

                switch (this.TypeCurve)
                {
                    case TypeCuves.Ends10:
                        this._RBtn_Ends10.Checked = true;
                        break;

                    case TypeCuves.Bordes:
                        this._RBtn_Bordes.Checked = true;
                        break;

                    case TypeCuves.Perimetral23:
                        this._RBtn_Perimetral.Checked = true;
                        break;

                    case TypeCuves.Enc2Lat23:
                        this._RBtn_Enc2Lat.Checked = true;
                        break;

                }
                // Totals are read after the redraw. If this read throws, the preview shows the new
                // job while every tile keeps the previous job's figures.
                this.Infoex.GetLoteFromFile(path);
                // "F2" gives two decimals in the current culture's format. For example, 12.5 shows
                // as 12.50, or 12,50 where a comma is the decimal separator.
                this._TecInfo.UDato = this.Infoex.Lote.Hectareas.ToString("F2");
                this._TecInfoTime.UDato = this.Infoex.Lote.Tiempo.ToString("F2");
                this._TecInfoFert.UDato = this.Infoex.Lote.SpeedMaxima.ToString("F2");
                // Area per unit of time. For example, 12 ha over 4 h gives 3.00. A zero time gives
                // Infinity, or NaN when the area is also zero, and both are shown as 0.
                double areaPerHour = this.Infoex.Lote.Hectareas / this.Infoex.Lote.Tiempo;
                if (double.IsInfinity(areaPerHour) || double.IsNaN(areaPerHour))
                {
                    areaPerHour = 0.0;
                }
                this._TecEx.UDato = areaPerHour.ToString("F2");
                // The unit label for the dose figure follows the dose setting, [Lts] or [Cc].
                if (BackInfo.TypeDosis)
                {
                    this._TecInfoPorc_Trab.UUnitText = "[Lts]";
                }
                else
                {
                    this._TecInfoPorc_Trab.UUnitText = "[Cc]";
                }
                this._TecInfoPorc_Trab.UDato = this.Infoex.Lote.Fertilizante.ToString("F2");
                // The reference area comes from CurvaClass, not from the totals file. It is the
                // divisor of both percentages below.
                this._TecsHa.UDato = CurvaClass.Hectareas.ToString("F2");
                // Worked area as a percentage of CurvaClass.Hectareas, capped at 100. For example,
                // 45 of 50 ha gives 90.00 and 55 of 50 ha gives 100.00. A zero reference with
                // nonzero worked area gives +Infinity, which the cap turns into 100 before the
                // infinity check runs. 0/0 gives NaN, which becomes 0.
                double workedPercent = ((this.Infoex.Lote.Hectareas * 100.0) / CurvaClass.Hectareas);
                if (workedPercent > 100.0)
                {
                    workedPercent = 100.0;
                }
                if (double.IsInfinity(workedPercent) || double.IsNaN(workedPercent))
                {
                    workedPercent = 0.0;
                }
                this._TecInfoPorc_Ideal.UDato = workedPercent.ToString("F2");
                // The excess over the reference area. For example, 55 of 50 ha gives 110 - 100 =
                // 10.00, and anything at or under 100 % shows 0. +Infinity stays infinite after
                // subtracting 100, so here it ends as 0.
                double excessPercent = ((this.Infoex.Lote.Hectareas * 100.0) / CurvaClass.Hectareas);
                if (excessPercent > 100.0)
                {
                    excessPercent -= 100.0;
                }
                else
                {
                    excessPercent = 0.0;
                }
                if (double.IsInfinity(excessPercent) || double.IsNaN(excessPercent))
                {
                    excessPercent = 0.0;
                }
                this._TecInfoLabor.UDato = excessPercent.ToString("F2");
            }
            catch
            {
            }
        }

        /// <summary>
        /// The event also fires when the selection is cleared, with a count of 0. Only a single
        /// selection loads a job.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView1.SelectedIndices.Count == 1)
            {
                // The item text is the base name without extension, which is what the loaders and
                // every path built here expect.
                this.FileChangeEvent(this.listView1.Items[this.listView1.SelectedIndices[0]].Text);
            }
        }

        private void listView1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Path.GetExtension includes the dot, so extensionfi must carry it too. Only the exact
        /// all-lower or all-upper form matches, so mixed-case names such as ".Shp" are not listed.
        /// </summary>
        private void ReloadFileDir()
        {
            // If MyDirectory does not exist, GetFiles throws and the exception reaches the caller.
            string[] files = Directory.GetFiles(this.MyDirectory);
            ListViewItem item = null;
            // Clearing the items also drops the selection. After a delete or rename, nothing is
            // selected until the user picks again.
            this.listView1.Items.Clear();
            foreach (string file in files)
            {
                if ((Path.GetExtension(file) == this.extensionfi.ToLower()) || (Path.GetExtension(file) == this.extensionfi.ToUpper()))
                {
                    item = new ListViewItem();
                    // For example, with extensionfi ".shp", the files North.shp and North.SHP are
                    // both listed as "North".
                    item.Text = Path.GetFileNameWithoutExtension(file);
                    item.BackColor = Color.Beige;
                    // Index 0 is the single image the constructor adds to imageList1.
                    item.ImageIndex = 0;
                    this.listView1.Items.Add(item);
                }
            }
        }

        private void SelectItemFP_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes each file of the selected job that exists, by its known extension, after
        /// confirmation.
        /// </summary>
        private void TecsDelete_Click(object sender, EventArgs e)
        {
            // Exactly one selected item is required. Otherwise only an information message is
            // shown.
            if (this.listView1.SelectedIndices.Count == 1)
            {
                // Files are removed only when the user answers Yes. Each one is checked first, so
                // a missing file is skipped rather than an error.
                if (this.mensaje1.MostrarSiNo(BackInfo.Idioma, 0x1b, 0x1c))
                {
                    if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".ply"))
                    {
                        File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".ply");
                    }
                    if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".und"))
                    {
                        File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".und");
                    }
                    if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".Z_Bug"))
                    {
                        File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".Z_Bug");
                    }
                    if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".X_Bug"))
                    {
                        File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".X_Bug");
                    }
                    if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".txt"))
                    {
                        File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".txt");
                    }
                    if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".listo"))
                    {
                        File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".listo");
                    }
                    if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".shp"))
                    {
                        File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".shp");
                    }
                    if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".shx"))
                    {
                        File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".shx");
                    }
                    if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".dbf"))
                    {
                        File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".dbf");
                    }
                    // Then each extension listed in ExtensionesTrabajo is deleted the same way,
                    // skipping any file that is absent.
                    foreach (string ext in ExtensionesTrabajo)
                    {
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ext))
                        {
                            File.Delete(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ext);
                        }
                    }
                    // The list is rebuilt from disk, so the job disappears from it. Nothing here
                    // clears MapJob or CurvaClass, so the preview keeps its last drawing until
                    // another job is loaded.
                    this.ReloadFileDir();
                }
            }
            else
            {
                this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 3);
            }
        }

        /// <summary>
        /// On confirmation, asks for a name. If no file with that name and extensionfi exists, it
        /// returns New with NameNewMap to the caller. IsSelectNewMap is never set back to false
        /// here.
        /// </summary>
        private void TecsNew_Click(object sender, EventArgs e)
        {
            if (this.mensaje1.MostrarSiNo(BackInfo.Idioma, 0x1b, 0x1d))
            {
                // The name dialog starts empty. Its TextIn text is read after ShowDialog returns.
                CCargarText nameDialog = new CCargarText("Name new Place (English)", string.Empty);
                nameDialog.ShowDialog();
                // Only the file with extensionfi is tested. For example, the name "North" with
                // ".shp" checks MyDirectory\North.shp.
                if (File.Exists(this.MyDirectory + @"\" + nameDialog.TextIn.Text + this.extensionfi))
                {
                    this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1f, 0x20);
                }
                else
                {
                    this.NameNewMap = nameDialog.TextIn.Text;
                    this.IsSelectNewMap = true;
                }
                nameDialog.Close();
                if (this.IsSelectNewMap)
                {
                    // The form blanks now and closes on Timer2's tick. The caller then reads
                    // NameNewMap and ResuKeyGestionMap.
                    this.ResuKeyGestionMap = TypeKeyGestionMap.New;
                    this.TempVisible(false);
                    this._Timer2.Enabled = true;
                }
            }
        }

        private void TecsOk_Click(object sender, EventArgs e)
        {
            // Without exactly one selection, an information message is shown and the form stays
            // open.
            if (this.listView1.SelectedIndices.Count == 1)
            {
                if (this.mensaje1.MostrarSiNo(BackInfo.Idioma, 0x1b, 0x21))
                {
                    // ItemSelected is written before MAP, so the caller finds both once the form
                    // has closed.
                    this.ItemSelected = this.listView1.Items[this.listView1.SelectedIndices[0]].Text;
                    this.ResuKeyGestionMap = TypeKeyGestionMap.MAP;
                    this.TempVisible(false);
                    this._Timer2.Enabled = true;
                }
            }
            else
            {
                this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 0x22);
            }
        }

        /// <summary>
        /// Hides every direct child control and switches the background. It is called before the
        /// 200 ms close delay, so the form goes blank while closing.
        /// </summary>
        private void TempVisible(bool State)
        {
            // Only direct children are changed. Controls inside the panels hide along with their
            // panel.
            foreach (Control control in base.Controls)
            {
                control.Visible = State;
            }
            if (State)
            {
                this.BackColor = Color.Navy;
            }
            else
            {
                this.BackColor = Color.White;
            }
        }

    /// <summary>
    /// A rename that already set MAP is kept, so the caller still opens the renamed job named in
    /// ItemSelected.
    /// </summary>
    private void TecsBack_Click(object sender, EventArgs e)
    {
        if (ResuKeyGestionMap != TypeKeyGestionMap.MAP)
        {
            ResuKeyGestionMap = TypeKeyGestionMap.Back;
        }
        this.TempVisible(false);
        this._Timer2.Enabled = true;
    }
        /// <summary>
        /// Works in two presses. When SavePicture is false, it enlarges the preview of the selected
        /// job. When it is true, it exports to BackInfo.DriveUSB. The screenshot itself is taken in
        /// Timer1_Tick up to one second later, so the enlarged view is on screen when it is
        /// captured.
        /// </summary>
        private void TecsCopy_Click(object sender, EventArgs e)
        {
            // Reset on every press, so a declined overwrite, a missing drive or a missing
            // selection never leaves a capture armed.
            this.DoExportPicture = false;
            if (this.SavePicture)
            {
                // BackInfo.DriveUSB must be an existing directory. Otherwise a message is shown
                // and nothing is copied or captured.
                if (Directory.Exists(BackInfo.DriveUSB))
                {
                    if (this.listView1.SelectedIndices.Count == 1)
                    {
                        // The existing-file check is on the USB drive. An existing .jpg needs
                        // confirmation before it is overwritten.
                        if (File.Exists(BackInfo.DriveUSB + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".jpg"))
                        {
                            if (this.mensaje1.MostrarSiNo(BackInfo.Idioma, 0x1b, 0x87))
                            {
                                this.DoExportPicture = true;
                                // The capture runs in Timer1_Tick's export branch, which is
                                // reached only once NewPictureData is false. The first tick after
                                // load sets it so.
                                this._Timer1.Enabled = true;
                            }
                        }
                        else
                        {
                            this.DoExportPicture = true;
                            this._Timer1.Enabled = true;
                        }
                        // The .wsl is copied at once, with overwrite, and only when the export
                        // goes ahead.
                        if (this.DoExportPicture && File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".wsl"))
                        {
                            File.Copy(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".wsl", BackInfo.DriveUSB + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".wsl", true);
                        }
                    }
                    else
                    {
                        this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 3);
                    }
                }
                else
                {
                    this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 0x85);
                }
            }
            else
            {
                if (this.listView1.SelectedIndices.Count == 1)
                {
                    // SavePicture is set before ShowBigPicture, so the next Copy press takes the
                    // export branch.
                    this.SavePicture = true;
                    this.ShowBigPicture(this.SavePicture);
                    // ShowBigPicture has already loaded this job. This call loads and draws it
                    // once more.
                    this.FileChangeEvent(this.listView1.Items[this.listView1.SelectedIndices[0]].Text);
                }
                else
                {
                    this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 3);
                }
            }
        }

        /// <summary>
        /// Captures the whole primary screen, not only this form, into a 24-bit RGB bitmap and
        /// writes it as path + ".jpg".
        /// </summary>
        private void SaveScreenPicture(string path)
        {
            Graphics g = null;
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            // A zero window handle gives the device context of the whole screen, which must be
            // handed back with ReleaseDC.
            IntPtr hdcSrc = GetDC(IntPtr.Zero);
            // The bitmap matches the primary screen's size. For example, an 800×480 screen gives
            // an 800×480 image.
            Bitmap image = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format24bppRgb);
            g = Graphics.FromImage(image);
            try
            {
                // The bitmap's HDC is released right after the copy, because the Graphics must not
                // be used or disposed while it is held.
                IntPtr hdc = g.GetHdc();
                BitBlt(hdc, 0, 0, bounds.Width, bounds.Height, hdcSrc, 0, 0, TypeOp.SRCCOPY);
                g.ReleaseHdc(hdc);
            }
            finally
            {
                if (g != null)
                {
                    g.Dispose();
                }
                // This runs in finally, so the screen DC is released even when GetHdc or BitBlt
                // throws.
                ReleaseDC(IntPtr.Zero, hdcSrc);
            }
            // GDI+ takes the path as given, out of MONO_IOMAP's reach: backslashes become the separator.
            image.Save(path.Replace('\\', Path.DirectorySeparatorChar) + ".jpg", ImageFormat.Jpeg);
            // If Save throws, for example on a full or removed drive, the exception reaches
            // Timer1_Tick, which shows the failure message.
            image.Dispose();
        }

        private void TecsRecluse_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the registry-loaded settings into the static MapJob and CurvaClass state. It sets
        /// the small viewport that ShowBigPicture(false) restores.
        /// </summary>
        private void IniOpenGl()
        {
            OpenGl.OpenGlAux(this, Color.White);
            OpenGl.EstablecerTamañoPantalla(318, 210, 210, 210);
            OpenGl.OffsetMachineY = 0f;
            // Set before any load. FileChangeEvent passes the loaders only a base name.
            MapJob.PathWorks = this.MyDirectory;
            CurvaClass.PathWorks = this.MyDirectory;
            MapJob.WidthWork = (float) BackInfo.AnchoLabor;
            MapJob.ZoomGeneral = (float) BackInfoV10.BackInfo.Zoom;
            MapJob.ToReferenceToGps = false;
            BackInfo.EnabledMapJob = true;
            MapJob.EnableSaveToFile = true;
            MapJob.DesDistanceRectToPoint = BackInfo.DesDistanceRectToPoint;
            MapJob.EnableAllScreen = true;
            // Colours are stored in the settings as strings and turned into ARGB integers before
            // use.
            MapJob.ColorNoOverlap = Color.FromArgb(BackInfo.ConvertStringColorToInt(BackInfo.ColorNoZolapado));
            MapJob.FactorOverlap = BackInfo.FactorSolapamiento;
            CurvaClass.GuieCurveAnchoLine = (float) BackInfo.GuiaCurvaAnchoLinea;
            CurvaClass.GuieCurveColor = Color.FromArgb(BackInfo.ConvertStringColorToInt(BackInfo.GuiaCurvaColorLinea));
            CurvaClass.GuieCurveZoomInfo = BackInfo.GuiaCurvaZoomInfo;
            CurvaClass.GuieHeadAnchoLine = (float) BackInfo.GuiaHeadAnchoLinea;
            CurvaClass.GuieHeadColor = Color.FromArgb(BackInfo.ConvertStringColorToInt(BackInfo.GuiaHeadColorLinea));
            CurvaClass.GuieHeadZoomInfo = BackInfo.GuiaHeadZoomInfo;
            CurvaClass.GuieLineAnchoLine = (float) BackInfo.GuiaLineaAnchoLinea;
            CurvaClass.GuieLineColor = Color.FromArgb(BackInfo.ConvertStringColorToInt(BackInfo.GuiaLineaColorLinea));
            CurvaClass.GuieLineZoomInfo = BackInfo.GuiaLineaZoomInfo;
            CurvaClass.GuieParallelAnchoLine = (float) BackInfo.GuiaParallelAnchoLinea;
            CurvaClass.GuieParallelColor = Color.FromArgb(BackInfo.ConvertStringColorToInt(BackInfo.GuiaParallelColorLinea));
            CurvaClass.GuieParallelZoomInfo = BackInfo.GuiaParallelZoomInfo;
            // CurvaClass receives the same work width as MapJob, both taken from
            // BackInfo.AnchoLabor.
            CurvaClass.AnchoLabor = (float) BackInfo.AnchoLabor;
        }

        /// <summary>
        /// The guidance type is saved straight into the job last loaded into MapJob. The same
        /// applies to the two handlers below.
        /// </summary>
        private void RBtn_Ends10_CheckedChanged(object sender, EventArgs e)
        {
            if (this._RBtn_Ends10.Checked)
            {
                this.TypeCurve = TypeCuves.Ends10;
                // The enum is stored as its int value in the header. FileChangeEvent casts it back
                // on the next load.
                MapJob.MainFileHeader.TypeGuie = (int) this.TypeCurve;
                MapJob.SaveListsToFileV1(false);
            }
        }

        private void RBtn_Bordes_CheckedChanged(object sender, EventArgs e)
        {
            if (this._RBtn_Bordes.Checked)
            {
                this.TypeCurve = TypeCuves.Bordes;
                MapJob.MainFileHeader.TypeGuie = (int) this.TypeCurve;
                MapJob.SaveListsToFileV1(false);
            }
        }

        private void RBtn_Perimetral_CheckedChanged(object sender, EventArgs e)
        {
            if (this._RBtn_Perimetral.Checked)
            {
                this.TypeCurve = TypeCuves.Perimetral23;
                MapJob.MainFileHeader.TypeGuie = (int) this.TypeCurve;
                MapJob.SaveListsToFileV1(false);
            }
        }

        /// <summary>
        /// The first tick after load redraws the preview once and stops. Later ticks serve the
        /// export armed by TecsCopy_Click.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (this.NewPictureData)
            {
                // The first tick only redraws. Then it stops the timer, so no further ticks arrive
                // until an export enables it again.
                this.ReloadPicture();
                this.NewPictureData = false;
                this._Timer1.Enabled = false;
            }
            else
            {
                if (this.DoExportPicture)
                {
                    try
                    {
                        // The timer is stopped before capturing, so a failed capture shows its
                        // message once instead of retrying every second.
                        this._Timer1.Enabled = false;
                        // The selection is read again at capture time. If it changed since Copy
                        // was pressed, the file is named after the item now selected. If nothing
                        // is selected, the indexer throws and the failure message is shown.
                        this.SaveScreenPicture(BackInfo.DriveUSB + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text);
                        this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 0x86);
                    }
                    catch
                    {
                        this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 0x88);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the worked map and zeroes the stored area, speed, dose and time of the job
        /// currently loaded in MapJob. Selecting an item loads it, so this is the selected job.
        /// Both are saved before the view is reloaded.
        /// </summary>
        private void TecsPicture_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedIndices.Count == 1)
            {
                // An information message comes first. Then the yes/no question decides whether the
                // reset runs.
                this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 0x8d);
                if (this.mensaje1.MostrarSiNo(BackInfo.Idioma, 0x1b, 0x8b))
                {
                    this.ItemSelected = this.listView1.Items[this.listView1.SelectedIndices[0]].Text;
                    // The map is cleared and saved to the job MapJob last loaded. Then the totals
                    // are zeroed and saved under ItemSelected.
                    MapJob.ClearAllLists();
                    MapJob.SaveListsToFileV1(false);
                    this.Infoex.Lote.Hectareas = 0.0;
                    this.Infoex.Lote.SpeedMaxima = 0.0;
                    this.Infoex.Lote.Fertilizante = 0.0;
                    this.Infoex.Lote.Tiempo = 0.0;
                    this.Infoex.SaveLote(this.ItemSelected);
                    // The reload shows an empty map and zero figures. Area per hour becomes 0/0,
                    // which displays as 0.00.
                    this.FileChangeEvent(this.ItemSelected);
                }
            }
            else
            {
                this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 0x22);
            }
        }

        /// <summary>
        /// Moves every existing file of the selected job, including the .wsl, to the new name. Only
        /// a clash on extensionfi is checked beforehand.
        /// </summary>
        private void TecsRenombrar_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            if (this.listView1.SelectedIndices.Count == 1)
            {
                if (this.mensaje1.MostrarSiNo(BackInfo.Idioma, 0x1b, 140))
                {
                    path = this.listView1.Items[this.listView1.SelectedIndices[0]].Text;
                    // The name dialog starts with the current base name filled in.
                    CCargarText nameDialog = new CCargarText("New name", path);
                    nameDialog.ShowDialog();
                    // Keeping the same name counts as taken, because the job's own extensionfi
                    // file exists. A clash on any other extension makes File.Move throw, uncaught
                    // here, after the earlier files have already been moved.
                    if (File.Exists(this.MyDirectory + @"\" + nameDialog.TextIn.Text + this.extensionfi))
                    {
                        this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 0x20);
                    }
                    else
                    {
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".ply"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".ply", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".ply");
                        }
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".und"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".und", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".und");
                        }
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".Z_Bug"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".Z_Bug", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".Z_Bug");
                        }
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".X_Bug"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".X_Bug", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".X_Bug");
                        }
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".txt"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".txt", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".txt");
                        }
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".listo"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".listo", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".listo");
                        }
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".shp"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".shp", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".shp");
                        }
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".shx"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".shx", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".shx");
                        }
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".dbf"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".dbf", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".dbf");
                        }
                        if (File.Exists(this.MyDirectory + @"\" + this.listView1.Items[this.listView1.SelectedIndices[0]].Text + ".wsl"))
                        {
                            File.Move(this.MyDirectory + @"\" + path + ".wsl", this.MyDirectory + @"\" + nameDialog.TextIn.Text + ".wsl");
                        }
                        foreach (string ext in ExtensionesTrabajo)
                        {
                            if (File.Exists(this.MyDirectory + @"\" + path + ext))
                            {
                                File.Move(this.MyDirectory + @"\" + path + ext, this.MyDirectory + @"\" + nameDialog.TextIn.Text + ext);
                            }
                        }
                        // MAP is set so that the Back button keeps it, and the caller opens the
                        // renamed job.
                        this.ItemSelected = nameDialog.TextIn.Text;
                        this.ResuKeyGestionMap = TypeKeyGestionMap.MAP;
                    }
                    nameDialog.Close();
                    // Rebuilding the list drops the selection, but ItemSelected still holds the
                    // new name for the reload below.
                    this.ReloadFileDir();
                    // When the name was taken, ItemSelected keeps its earlier value, possibly
                    // null, and FileChangeEvent swallows the resulting failure.
                    this.FileChangeEvent(this.ItemSelected);
                }
            }
            else
            {
                this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 0x22);
            }
        }

        /// <summary>
        /// Places the camera so that the larger side of the job's bounding box fills the
        /// perspective field of view: z = (side / 2) / tan(angle / 2). For example, a 1000 m side
        /// at 45 degrees gives 500 / 0.4142 ≈ 1207, and after the 0.9 factor z ≈ 1086.
        /// </summary>
        private void ReloadPicture()
        {
            // Side is the larger of the box's width and height. For example, 800 by 1200 gives
            // 1200. A zero-size box gives z = 0.
            float side = (float) Math.Abs(MapJob.MainFileHeader.BoundingBoxXmax - MapJob.MainFileHeader.BoundingBoxXmin);
            if (Math.Abs(MapJob.MainFileHeader.BoundingBoxYmax - MapJob.MainFileHeader.BoundingBoxYmin) > side)
            {
                side = (float) Math.Abs(MapJob.MainFileHeader.BoundingBoxYmax - MapJob.MainFileHeader.BoundingBoxYmin);
            }
            float z = (float) (side / 2f / Math.Tan(GeometryGua.ConvertGradesToRad(_OpenGL.Util.AngulePerspective) / 2.0));
            // A factor below 1 moves the camera closer, so the map edges may fall just outside the
            // view.
            z = Math.Abs(z * FactorAjusteZoom);

            // The camera is centred on the job's central UTM point.
            OpenGl.MoveCamara(MapJob.PointCentralUtmShape.X, MapJob.PointCentralUtmShape.Y, z, 0f);
            // The guidance curve, head and line are drawn before the worked polygons, all between
            // OpenModelView and CloseModelView.
            OpenGl.OpenModelView();


            CurvaClass.DrawGuieCurve();
            CurvaClass.DrawGuieHead();
            CurvaClass.DrawGuieLine();
            MapJob.DrawAllPolygones(0f);
            OpenGl.CloseModelView();
        }

        private void TecsSavePicture_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// true hides the list and the left panel and enlarges the viewport, which needs exactly
        /// one selected item. Callers set SavePicture first, and it is not reverted here when
        /// nothing is selected.
        /// </summary>
        private void ShowBigPicture(bool State)
        {
            if (State)
            {
                // Enlarging needs exactly one selected item. Otherwise a message is shown and the
                // layout is left as it is.
                if (this.listView1.SelectedIndices.Count == 1)
                {
                    this.listView1.Visible = false;
                    this._Panel_Left.Visible = false;
                    this._TecsRecluse.Visible = false;
                    this._TecsRenombrar.Visible = false;
                    OpenGl.EstablecerTamañoPantalla(0, 0, 531, 454);
                    this.FileChangeEvent(this.listView1.Items[this.listView1.SelectedIndices[0]].Text);
                }
                else
                {
                    this.mensaje1.MostrarOK(BackInfo.Idioma, 0x1b, 3);
                }
                return;
            }
            // false shows every control hidden above again and restores the small viewport from
            // IniOpenGl.
            this.listView1.Visible = true;
            this._Panel_Left.Visible = true;
            this._TecsRecluse.Visible = true;
            this._TecsRenombrar.Visible = true;
            OpenGl.EstablecerTamañoPantalla(318, 210, 210, 210);
            // With no selection, nothing is reloaded, and the next paint redraws whatever MapJob
            // still holds.
            if (this.listView1.SelectedIndices.Count == 1)
            {
                this.FileChangeEvent(this.listView1.Items[this.listView1.SelectedIndices[0]].Text);
            }
        }

        /// <summary>
        /// Clicking the form background toggles the enlarged preview. The same flag decides whether
        /// Copy enlarges or exports.
        /// </summary>
        private void SelectItemFP_Click(object sender, EventArgs e)
        {
            // The flag toggles even when nothing is selected. SavePicture can then be true with
            // the list still visible, and the next Copy press exports instead of enlarging.
            this.SavePicture = !this.SavePicture;
            this.ShowBigPicture(this.SavePicture);
        }

        /// <summary>
        /// Every repaint redraws the OpenGL scene from the current static map state.
        /// </summary>
        private void SelectFP_Paint(object sender, PaintEventArgs e)
        {
            this.ReloadPicture();
        }

        /// <summary>
        /// Closes the form that the buttons scheduled through _Timer2, and stops both timers so no
        /// export, redraw or second close tick follows.
        /// </summary>
        private void Timer_2_Tick(object sender, EventArgs e)
        {
            // This timer is stopped first, so a tick arriving during Close cannot close the form
            // again.
            this._Timer2.Enabled = false;
            base.Close();
            this._Timer1.Enabled = false;
        }
    }
}
