/*
 * An on-screen keyboard dialog: clicking a picture-box key appends that key's Tag text to a shared
 * buffer, and the label at the top always shows the buffer. The bottom panel's buttons accept,
 * delete the last character or clear. Every handler changes _text first and then copies it into
 * TextIn. After the form closes, callers read Resu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace CMensajesFP
{
    public class CCargarText : Form
    {
        /// <summary>
        /// Set to true only when OK is pressed while the buffer is non-empty. Every other path
        /// leaves it false.
        /// </summary>
        public bool Resu;

        /// <summary>
        /// The working buffer. TextIn only mirrors it, so edits must go through this field.
        /// </summary>
        string _text;

        private IContainer components = null;
        public Label TextIn;
        private PictureBox picOk;
        private PictureBox picReturn;
        private PictureBox picRow2Key1;
        private PictureBox picRow2Key2;
        private PictureBox picRow2Key3;
        private PictureBox picRow1Key1;
        private PictureBox picRow2Key9;
        private PictureBox picRow2Key8;
        private PictureBox picRow2Key7;
        private PictureBox picRow2Key6;
        private PictureBox picRow2Key5;
        private PictureBox picRow2Key4;
        private PictureBox picRow3Key7;
        private PictureBox picRow3Key6;
        private PictureBox picRow3Key5;
        private PictureBox picRow3Key4;
        private PictureBox picRow3Key3;
        private PictureBox picRow3Key2;
        private PictureBox picRow3Key1;
        private PictureBox picRow1Key10;
        private PictureBox picRow1Key9;
        private PictureBox picRow1Key8;
        private PictureBox picRow1Key7;
        private PictureBox picRow1Key6;
        private PictureBox picRow1Key5;
        private PictureBox picRow1Key4;
        private PictureBox picRow1Key3;
        private PictureBox picRow1Key2;
        private PictureBox picRow3Key8;
        private PictureBox picRow4Key1;
        private PictureBox picRow4Key10;
        private PictureBox picRow4Key9;
        private PictureBox picRow4Key8;
        private PictureBox picRow4Key7;
        private PictureBox picRow4Key6;
        private PictureBox picRow4Key5;
        private PictureBox picRow4Key4;
        private PictureBox picRow4Key3;
        private PictureBox picRow4Key2;
        private PictureBox picClean;
        private Panel panelButtons;

        /// <summary>
        /// InitializeComponent must run first because it creates TextIn. It also assigns a resource
        /// string to Text, which the Title assignment then replaces.
        /// </summary>
        public CCargarText(string Title, string text)
        {
            InitializeComponent();
            this.Text = Title;
            _text = text;
            TextIn.Text = _text;
            Resu = false;
        }
        private void Tags_Click(object sender, EventArgs e)
        {
            // The sender must be a Button. A PictureBox sender would throw an
            // InvalidCastException.
            _text += ((Button)sender).Text;
            TextIn.Text = _text;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
           
            Resu = false;
            // Pressing OK with a null or empty buffer closes the form like cancel, with Resu still
            // false.
            if (_text != null && _text.Length > 0)
            {
                Resu = true;
                TextIn.Text = _text;
            }
            
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Resu = false;
            this.Close();
        }

        private void Return_Click(object sender, EventArgs e)
        {
            // On an empty buffer this does nothing. Otherwise one character is dropped, so "abc"
            // becomes "ab".
            if (_text != null && _text.Length > 0)
            {
                _text = _text.Remove(_text.Length - 1, 1);
            }
            TextIn.Text = _text;
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            _text = string.Empty;
            TextIn.Text = _text;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

            // The string that gets appended is the key's Tag. To change what a key types, change
            // its Tag.
            _text += ((PictureBox)sender).Tag.ToString();
            TextIn.Text = _text;

        }

        private void Clean2_Click(object sender, EventArgs e)
        {
            _text = string.Empty;
            TextIn.Text = _text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Keys are 70 pixels wide and placed 76 pixels apart (70 plus a 6-pixel gap), for example
        /// 22, 98, 174. The rows sit at y 43, 126, 209 and 292.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CCargarText));
            this.picRow4Key10 = new PictureBox();
            this.picRow4Key9 = new PictureBox();
            this.picRow4Key8 = new PictureBox();
            this.picRow4Key7 = new PictureBox();
            this.picRow4Key6 = new PictureBox();
            this.picRow4Key5 = new PictureBox();
            this.picRow4Key4 = new PictureBox();
            this.picRow4Key3 = new PictureBox();
            this.picRow4Key2 = new PictureBox();
            this.picRow4Key1 = new PictureBox();
            this.picRow3Key8 = new PictureBox();
            this.picRow3Key7 = new PictureBox();
            this.picRow3Key6 = new PictureBox();
            this.picRow3Key5 = new PictureBox();
            this.picRow3Key4 = new PictureBox();
            this.picRow3Key3 = new PictureBox();
            this.picRow3Key2 = new PictureBox();
            this.picRow3Key1 = new PictureBox();
            this.picRow1Key10 = new PictureBox();
            this.picRow1Key9 = new PictureBox();
            this.picRow1Key8 = new PictureBox();
            this.picRow1Key7 = new PictureBox();
            this.picRow1Key6 = new PictureBox();
            this.picRow1Key5 = new PictureBox();
            this.picRow1Key4 = new PictureBox();
            this.picRow1Key3 = new PictureBox();
            this.picRow1Key2 = new PictureBox();
            this.picRow1Key1 = new PictureBox();
            this.picRow2Key9 = new PictureBox();
            this.picRow2Key8 = new PictureBox();
            this.picRow2Key7 = new PictureBox();
            this.picRow2Key6 = new PictureBox();
            this.picRow2Key5 = new PictureBox();
            this.picRow2Key4 = new PictureBox();
            this.picRow2Key3 = new PictureBox();
            this.picRow2Key2 = new PictureBox();
            this.picRow2Key1 = new PictureBox();
            this.TextIn = new Label();
            this.picOk = new PictureBox();
            this.picReturn = new PictureBox();
            this.picClean = new PictureBox();
            this.panelButtons = new Panel();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // picRow4Key10
            // 
            this.picRow4Key10.Image = (Image)resources.GetObject(StringResources.ac(1724722277));
            this.picRow4Key10.Location = new Point(707, 292);
            this.picRow4Key10.Name = StringResources.ac(1724722300);
            this.picRow4Key10.Size = new Size(70, 70);
            this.picRow4Key10.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key10.Tag = StringResources.ac(1724722257);
            this.picRow4Key10.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow4Key9
            // 
            this.picRow4Key9.Image = (Image)resources.GetObject(StringResources.ac(1724722265));
            this.picRow4Key9.Location = new Point(631, 292);
            this.picRow4Key9.Name = StringResources.ac(1724722224);
            this.picRow4Key9.Size = new Size(70, 70);
            this.picRow4Key9.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key9.Tag = StringResources.ac(1724722181);
            this.picRow4Key9.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow4Key8
            // 
            this.picRow4Key8.Image = (Image)resources.GetObject(StringResources.ac(1724722189));
            this.picRow4Key8.Location = new Point(555, 292);
            this.picRow4Key8.Name = StringResources.ac(1724722404);
            this.picRow4Key8.Size = new Size(70, 70);
            this.picRow4Key8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key8.Tag = StringResources.ac(1724722425);
            this.picRow4Key8.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow4Key7
            // 
            this.picRow4Key7.Image = (Image)resources.GetObject(StringResources.ac(1724722369));
            this.picRow4Key7.Location = new Point(479, 292);
            this.picRow4Key7.Name = StringResources.ac(1724722392);
            this.picRow4Key7.Size = new Size(70, 70);
            this.picRow4Key7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key7.Tag = StringResources.ac(1724722349);
            this.picRow4Key7.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow4Key6
            // 
            this.picRow4Key6.Image = (Image)resources.GetObject(StringResources.ac(1724722357));
            this.picRow4Key6.Location = new Point(403, 292);
            this.picRow4Key6.Name = StringResources.ac(1724722316);
            this.picRow4Key6.Size = new Size(70, 70);
            this.picRow4Key6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key6.Tag = StringResources.ac(1724722529);
            this.picRow4Key6.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow4Key5
            // 
            this.picRow4Key5.Image = (Image)resources.GetObject(StringResources.ac(1724722537));
            this.picRow4Key5.Location = new Point(327, 292);
            this.picRow4Key5.Name = StringResources.ac(1724722496);
            this.picRow4Key5.Size = new Size(70, 70);
            this.picRow4Key5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key5.Tag = StringResources.ac(1724722517);
            this.picRow4Key5.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow4Key4
            // 
            this.picRow4Key4.Image = (Image)resources.GetObject(StringResources.ac(1724722525));
            this.picRow4Key4.Location = new Point(251, 292);
            this.picRow4Key4.Name = StringResources.ac(1724722484);
            this.picRow4Key4.Size = new Size(70, 70);
            this.picRow4Key4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key4.Tag = StringResources.ac(1724722441);
            this.picRow4Key4.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow4Key3
            // 
            this.picRow4Key3.Image = (Image)resources.GetObject(StringResources.ac(1724722449));
            this.picRow4Key3.Location = new Point(175, 292);
            this.picRow4Key3.Name = StringResources.ac(1724722664);
            this.picRow4Key3.Size = new Size(70, 70);
            this.picRow4Key3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key3.Tag = StringResources.ac(1724722685);
            this.picRow4Key3.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow4Key2
            // 
            this.picRow4Key2.Image = (Image)resources.GetObject(StringResources.ac(1724722629));
            this.picRow4Key2.Location = new Point(99, 292);
            this.picRow4Key2.Name = StringResources.ac(1724722652);
            this.picRow4Key2.Size = new Size(70, 70);
            this.picRow4Key2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key2.Tag = StringResources.ac(1724722609);
            this.picRow4Key2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow4Key1
            // 
            this.picRow4Key1.Image = (Image)resources.GetObject(StringResources.ac(1724722617));
            this.picRow4Key1.Location = new Point(23, 292);
            this.picRow4Key1.Name = StringResources.ac(1724722576);
            this.picRow4Key1.Size = new Size(70, 70);
            this.picRow4Key1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow4Key1.Tag = StringResources.ac(1724722789);
            this.picRow4Key1.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow3Key8
            // 
            this.picRow3Key8.Image = (Image)resources.GetObject(StringResources.ac(1724722797));
            this.picRow3Key8.Location = new Point(658, 209);
            this.picRow3Key8.Name = StringResources.ac(1724722756);
            this.picRow3Key8.Size = new Size(70, 70);
            this.picRow3Key8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow3Key8.Tag = StringResources.ac(1724722777);
            this.picRow3Key8.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow3Key7
            // 
            this.picRow3Key7.Image = (Image)resources.GetObject(StringResources.ac(1724722721));
            this.picRow3Key7.Location = new Point(554, 209);
            this.picRow3Key7.Name = StringResources.ac(1724722744);
            this.picRow3Key7.Size = new Size(70, 70);
            this.picRow3Key7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow3Key7.Tag = StringResources.ac(1724722701);
            this.picRow3Key7.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow3Key6
            // 
            this.picRow3Key6.Image = (Image)resources.GetObject(StringResources.ac(1724722709));
            this.picRow3Key6.Location = new Point(478, 209);
            this.picRow3Key6.Name = StringResources.ac(1724722924);
            this.picRow3Key6.Size = new Size(70, 70);
            this.picRow3Key6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow3Key6.Tag = StringResources.ac(1724722881);
            this.picRow3Key6.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow3Key5
            // 
            this.picRow3Key5.Image = (Image)resources.GetObject(StringResources.ac(1724722889));
            this.picRow3Key5.Location = new Point(402, 209);
            this.picRow3Key5.Name = StringResources.ac(1724722848);
            this.picRow3Key5.Size = new Size(70, 70);
            this.picRow3Key5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow3Key5.Tag = StringResources.ac(1724722869);
            this.picRow3Key5.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow3Key4
            // 
            this.picRow3Key4.Image = (Image)resources.GetObject(StringResources.ac(1724722877));
            this.picRow3Key4.Location = new Point(326, 209);
            this.picRow3Key4.Name = StringResources.ac(1724722836);
            this.picRow3Key4.Size = new Size(70, 70);
            this.picRow3Key4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow3Key4.Tag = StringResources.ac(1724723049);
            this.picRow3Key4.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow3Key3
            // 
            this.picRow3Key3.Image = (Image)resources.GetObject(StringResources.ac(1724723057));
            this.picRow3Key3.Location = new Point(250, 209);
            this.picRow3Key3.Name = StringResources.ac(1724723016);
            this.picRow3Key3.Size = new Size(70, 70);
            this.picRow3Key3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow3Key3.Tag = StringResources.ac(1724723037);
            this.picRow3Key3.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow3Key2
            // 
            this.picRow3Key2.Image = (Image)resources.GetObject(StringResources.ac(1724722981));
            this.picRow3Key2.Location = new Point(174, 209);
            this.picRow3Key2.Name = StringResources.ac(1724723004);
            this.picRow3Key2.Size = new Size(70, 70);
            this.picRow3Key2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow3Key2.Tag = StringResources.ac(1724722961);
            this.picRow3Key2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow3Key1
            // 
            this.picRow3Key1.Image = (Image)resources.GetObject(StringResources.ac(1724722969));
            this.picRow3Key1.Location = new Point(98, 209);
            this.picRow3Key1.Name = StringResources.ac(1724723184);
            this.picRow3Key1.Size = new Size(70, 70);
            this.picRow3Key1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow3Key1.Tag = StringResources.ac(1724723141);
            this.picRow3Key1.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key10
            // 
            this.picRow1Key10.Image = (Image)resources.GetObject(StringResources.ac(1724723149));
            this.picRow1Key10.Location = new Point(706, 43);
            this.picRow1Key10.Name = StringResources.ac(1724723108);
            this.picRow1Key10.Size = new Size(70, 70);
            this.picRow1Key10.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key10.Tag = StringResources.ac(1724723129);
            this.picRow1Key10.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key9
            // 
            this.picRow1Key9.Image = (Image)resources.GetObject(StringResources.ac(1724723073));
            this.picRow1Key9.Location = new Point(630, 43);
            this.picRow1Key9.Name = StringResources.ac(1724723096);
            this.picRow1Key9.Size = new Size(70, 70);
            this.picRow1Key9.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key9.Tag = StringResources.ac(1724721261);
            this.picRow1Key9.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key8
            // 
            this.picRow1Key8.Image = (Image)resources.GetObject(StringResources.ac(1724721269));
            this.picRow1Key8.Location = new Point(554, 43);
            this.picRow1Key8.Name = StringResources.ac(1724721228);
            this.picRow1Key8.Size = new Size(70, 70);
            this.picRow1Key8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key8.Tag = StringResources.ac(1724721185);
            this.picRow1Key8.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key7
            // 
            this.picRow1Key7.Image = (Image)resources.GetObject(StringResources.ac(1724721193));
            this.picRow1Key7.Location = new Point(478, 43);
            this.picRow1Key7.Name = StringResources.ac(1724721152);
            this.picRow1Key7.Size = new Size(70, 70);
            this.picRow1Key7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key7.Tag = StringResources.ac(1724721173);
            this.picRow1Key7.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key6
            // 
            this.picRow1Key6.Image = (Image)resources.GetObject(StringResources.ac(1724721181));
            this.picRow1Key6.Location = new Point(402, 43);
            this.picRow1Key6.Name = StringResources.ac(1724721396);
            this.picRow1Key6.Size = new Size(70, 70);
            this.picRow1Key6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key6.Tag = StringResources.ac(1724721353);
            this.picRow1Key6.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key5
            // 
            this.picRow1Key5.Image = (Image)resources.GetObject(StringResources.ac(1724721361));
            this.picRow1Key5.Location = new Point(326, 43);
            this.picRow1Key5.Name = StringResources.ac(1724721320);
            this.picRow1Key5.Size = new Size(70, 70);
            this.picRow1Key5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key5.Tag = StringResources.ac(1724721341);
            this.picRow1Key5.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key4
            // 
            this.picRow1Key4.Image = (Image)resources.GetObject(StringResources.ac(1724721285));
            this.picRow1Key4.Location = new Point(250, 43);
            this.picRow1Key4.Name = StringResources.ac(1724721308);
            this.picRow1Key4.Size = new Size(70, 70);
            this.picRow1Key4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key4.Tag = StringResources.ac(1724721521);
            this.picRow1Key4.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key3
            // 
            this.picRow1Key3.Image = (Image)resources.GetObject(StringResources.ac(1724721529));
            this.picRow1Key3.Location = new Point(174, 43);
            this.picRow1Key3.Name = StringResources.ac(1724721488);
            this.picRow1Key3.Size = new Size(70, 70);
            this.picRow1Key3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key3.Tag = StringResources.ac(1724721445);
            this.picRow1Key3.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key2
            // 
            this.picRow1Key2.Image = (Image)resources.GetObject(StringResources.ac(1724721453));
            this.picRow1Key2.Location = new Point(98, 43);
            this.picRow1Key2.Name = StringResources.ac(1724721412);
            this.picRow1Key2.Size = new Size(70, 70);
            this.picRow1Key2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key2.Tag = StringResources.ac(1724721433);
            this.picRow1Key2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow1Key1
            // 
            this.picRow1Key1.Image = (Image)resources.GetObject(StringResources.ac(1724721633));
            this.picRow1Key1.Location = new Point(22, 43);
            this.picRow1Key1.Name = StringResources.ac(1724721656);
            this.picRow1Key1.Size = new Size(70, 70);
            this.picRow1Key1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow1Key1.Tag = StringResources.ac(1724721613);
            this.picRow1Key1.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow2Key9
            // 
            this.picRow2Key9.Image = (Image)resources.GetObject(StringResources.ac(1724721621));
            this.picRow2Key9.Location = new Point(668, 126);
            this.picRow2Key9.Name = StringResources.ac(1724721580);
            this.picRow2Key9.Size = new Size(70, 70);
            this.picRow2Key9.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow2Key9.Tag = StringResources.ac(1724721537);
            this.picRow2Key9.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow2Key8
            // 
            this.picRow2Key8.Image = (Image)resources.GetObject(StringResources.ac(1724721545));
            this.picRow2Key8.Location = new Point(592, 126);
            this.picRow2Key8.Name = StringResources.ac(1724721760);
            this.picRow2Key8.Size = new Size(70, 70);
            this.picRow2Key8.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow2Key8.Tag = StringResources.ac(1724721781);
            this.picRow2Key8.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow2Key7
            // 
            this.picRow2Key7.Image = (Image)resources.GetObject(StringResources.ac(1724721789));
            this.picRow2Key7.Location = new Point(516, 126);
            this.picRow2Key7.Name = StringResources.ac(1724721748);
            this.picRow2Key7.Size = new Size(70, 70);
            this.picRow2Key7.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow2Key7.Tag = StringResources.ac(1724721705);
            this.picRow2Key7.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow2Key6
            // 
            this.picRow2Key6.Image = (Image)resources.GetObject(StringResources.ac(1724721713));
            this.picRow2Key6.Location = new Point(440, 126);
            this.picRow2Key6.Name = StringResources.ac(1724721672);
            this.picRow2Key6.Size = new Size(70, 70);
            this.picRow2Key6.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow2Key6.Tag = StringResources.ac(1724721693);
            this.picRow2Key6.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow2Key5
            // 
            this.picRow2Key5.Image = (Image)resources.GetObject(StringResources.ac(1724721893));
            this.picRow2Key5.Location = new Point(364, 126);
            this.picRow2Key5.Name = StringResources.ac(1724721916);
            this.picRow2Key5.Size = new Size(70, 70);
            this.picRow2Key5.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow2Key5.Tag = StringResources.ac(1724721873);
            this.picRow2Key5.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow2Key4
            // 
            this.picRow2Key4.Image = (Image)resources.GetObject(StringResources.ac(1724721881));
            this.picRow2Key4.Location = new Point(288, 126);
            this.picRow2Key4.Name = StringResources.ac(1724721841);
            this.picRow2Key4.Size = new Size(70, 70);
            this.picRow2Key4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow2Key4.Tag = StringResources.ac(1724721795);
            this.picRow2Key4.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow2Key3
            // 
            this.picRow2Key3.Image = (Image)resources.GetObject(StringResources.ac(1724721803));
            this.picRow2Key3.Location = new Point(212, 126);
            this.picRow2Key3.Name = StringResources.ac(1724722019);
            this.picRow2Key3.Size = new Size(70, 70);
            this.picRow2Key3.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow2Key3.Tag = StringResources.ac(1724722037);
            this.picRow2Key3.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow2Key2
            // 
            this.picRow2Key2.Image = (Image)resources.GetObject(StringResources.ac(1724722045));
            this.picRow2Key2.Location = new Point(136, 126);
            this.picRow2Key2.Name = StringResources.ac(1724722005);
            this.picRow2Key2.Size = new Size(70, 70);
            this.picRow2Key2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow2Key2.Tag = StringResources.ac(1724721959);
            this.picRow2Key2.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // picRow2Key1
            // 
            this.picRow2Key1.Image = (Image)resources.GetObject(StringResources.ac(1724721967));
            this.picRow2Key1.Location = new Point(60, 126);
            this.picRow2Key1.Name = StringResources.ac(1724721927);
            this.picRow2Key1.Size = new Size(70, 70);
            this.picRow2Key1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picRow2Key1.Tag = StringResources.ac(1724721945);
            this.picRow2Key1.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // TextIn
            // 
            this.TextIn.BackColor = Color.White;
            this.TextIn.Font = new Font(StringResources.ac(1724722145), 22f, FontStyle.Bold);
            this.TextIn.Location = new Point(0, 0);
            this.TextIn.Name = StringResources.ac(1724722163);
            this.TextIn.Size = new Size(800, 40);
            this.TextIn.Text = StringResources.ac(1724722174);
            this.TextIn.TextAlign = ContentAlignment.TopCenter;
            // 
            // picOk
            // 
            this.picOk.Image = (Image)resources.GetObject(StringResources.ac(1724722129));
            this.picOk.Location = new Point(469, 9);
            this.picOk.Name = StringResources.ac(1724722089);
            this.picOk.Size = new Size(60, 60);
            this.picOk.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // picReturn
            // 
            this.picReturn.Image = (Image)resources.GetObject(StringResources.ac(1724722107));
            this.picReturn.Location = new Point(273, 9);
            this.picReturn.Name = StringResources.ac(1724722067);
            this.picReturn.Size = new Size(60, 60);
            this.picReturn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picReturn.Click += new EventHandler(this.Return_Click);
            // 
            // picClean
            // 
            this.picClean.Image = (Image)resources.GetObject(StringResources.ac(1724720229));
            this.picClean.Location = new Point(371, 9);
            this.picClean.Name = StringResources.ac(1724720253);
            this.picClean.Size = new Size(60, 60);
            this.picClean.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picClean.Click += new EventHandler(this.Clean2_Click);
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = Color.DimGray;
            this.panelButtons.Controls.Add(this.picOk);
            this.panelButtons.Controls.Add(this.picReturn);
            this.panelButtons.Controls.Add(this.picClean);
            this.panelButtons.Location = new Point(0, 378);
            this.panelButtons.Name = StringResources.ac(1724720207);
            this.panelButtons.Size = new Size(800, 77);
            // 
            // CCargarText
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.ActiveCaptionText;
            this.ClientSize = new Size(798, 455);
            this.ControlBox = false;
            this.Controls.Add(this.picRow3Key8);
            this.Controls.Add(this.picRow4Key10);
            this.Controls.Add(this.picRow3Key7);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.picRow3Key6);
            this.Controls.Add(this.picRow4Key9);
            this.Controls.Add(this.picRow3Key5);
            this.Controls.Add(this.TextIn);
            this.Controls.Add(this.picRow3Key4);
            this.Controls.Add(this.picRow4Key8);
            this.Controls.Add(this.picRow4Key7);
            this.Controls.Add(this.picRow1Key1);
            this.Controls.Add(this.picRow4Key6);
            this.Controls.Add(this.picRow1Key2);
            this.Controls.Add(this.picRow4Key5);
            this.Controls.Add(this.picRow1Key3);
            this.Controls.Add(this.picRow4Key4);
            this.Controls.Add(this.picRow1Key4);
            this.Controls.Add(this.picRow4Key3);
            this.Controls.Add(this.picRow2Key1);
            this.Controls.Add(this.picRow4Key2);
            this.Controls.Add(this.picRow2Key9);
            this.Controls.Add(this.picRow1Key10);
            this.Controls.Add(this.picRow2Key8);
            this.Controls.Add(this.picRow2Key2);
            this.Controls.Add(this.picRow2Key7);
            this.Controls.Add(this.picRow1Key9);
            this.Controls.Add(this.picRow2Key6);
            this.Controls.Add(this.picRow4Key1);
            this.Controls.Add(this.picRow2Key5);
            this.Controls.Add(this.picRow1Key8);
            this.Controls.Add(this.picRow2Key3);
            this.Controls.Add(this.picRow1Key7);
            this.Controls.Add(this.picRow2Key4);
            this.Controls.Add(this.picRow1Key6);
            this.Controls.Add(this.picRow3Key1);
            this.Controls.Add(this.picRow1Key5);
            this.Controls.Add(this.picRow3Key2);
            this.Controls.Add(this.picRow3Key3);
            this.Name = StringResources.ac(1724720218);
            this.Text = StringResources.ac(1724720172);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
