/*
 * Shows a small dialog where the user picks one of ten antenna types while a serial link is
 * watched for valid checksummed text lines. Each button handler stores its choice in TypeAntena
 * and calls MenuOff, which paints the chosen button green and the rest navy. The serial handler
 * runs off the UI thread and only sets TimerAck.hecho when a line's trailing hex checksum matches
 * the XOR of its body. timer1_Tick latches and clears that flag through TimerAck, and uses the
 * latched value to flash or hold the pictureBox2 icon. Clicking pictureBoxAck closes the port and
 * then the form.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using CMensajesFP;
using TypesPoint;
using BackInfoV10;

namespace SelectAntenna
{
	public class Form1 : Form
	{
		private IContainer components;

		private Button button1;
		private Button button2;
		private Button button3;
		private Button button4;
		private PictureBox pictureBoxAck;

		private SerialPort serialPort1;

		private Timer timer1;
		private PictureBox pictureBox2;
		private Button button5;
		private Button button6;
		private Button button7;
		private Button button8;
		private Button button9;
		private Button button10;
		/// <summary>
		/// Holds the current selection; every button handler writes it, and MenuOff maps it to the
		/// one highlighted button.
		/// </summary>
		public TypeAntennaFP TypeAntena;
		/// <summary>
		/// Used only to report a port that fails to open.
		/// </summary>
		private Mensaje men = new Mensaje();

		/// <summary>
		/// Paces the on/off toggle of pictureBox2 while valid sentences are arriving.
		/// </summary>
		private IntervalTimer TimerFlash = new IntervalTimer(200, 50);

		/// <summary>
		/// Its Connection() decides when timer1_Tick latches and clears TimerAck.hecho.
		/// </summary>
		private IntervalTimer TimerAck = new IntervalTimer(1000, 50);

		public Form1(int TypeAntena)
		{
			InitializeComponent();
			// Runs first, ahead of the error message in the catch block that reads
			// BackInfo.Idioma.
			BackInfo.GetInfoFromRegistry();
			this.TypeAntena = (TypeAntennaFP)TypeAntena;
			// Values outside the listed cases leave every button unhighlighted.
			MenuOff();
			// Centres on an 800x480 screen; a 376-pixel-wide form lands at x 212.
			base.Location = new Point((800 - base.Width) / 2, (480 - base.Height) / 2);
			try
			{
				if (!serialPort1.IsOpen)
				{
					// InitializeComponent sets only BaudRate, so the port name and framing are
					// SerialPort's defaults.
					serialPort1.Open();
				}
			}
			catch
			{
				// If the port cannot be opened, the dialog still opens but receives no data.
				men.MostrarOK(BackInfo.Idioma, 48, 49);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// serialPort1 was created with the components container, so disposing the container
			// here disposes the port too.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays the buttons out in two columns: the left ones are 217 pixels wide at x 3, the right
		/// ones 146 wide at x 226. Rows sit 61 pixels apart, from y 3 to y 247. timer1 is enabled
		/// with the default 100 ms Interval, so it ticks from the start.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SelectAntenna.Form1));
			button1 = new System.Windows.Forms.Button();
			button2 = new System.Windows.Forms.Button();
			button3 = new System.Windows.Forms.Button();
			button4 = new System.Windows.Forms.Button();
			pictureBoxAck = new System.Windows.Forms.PictureBox();
			serialPort1 = new System.IO.Ports.SerialPort(components);
			timer1 = new System.Windows.Forms.Timer();
			pictureBox2 = new System.Windows.Forms.PictureBox();
			button5 = new System.Windows.Forms.Button();
			button6 = new System.Windows.Forms.Button();
			button7 = new System.Windows.Forms.Button();
			button8 = new System.Windows.Forms.Button();
			button9 = new System.Windows.Forms.Button();
			button10 = new System.Windows.Forms.Button();
			SuspendLayout();
			button1.BackColor = System.Drawing.Color.White;
			button1.Font = new System.Drawing.Font("Tahoma", 26f, System.Drawing.FontStyle.Bold);
			button1.ForeColor = System.Drawing.Color.Navy;
			button1.Location = new System.Drawing.Point(3, 125);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(217, 55);
			button1.TabIndex = 0;
			button1.Text = "12.8mm A";
			button1.Click += new System.EventHandler(button1_Click);
			button2.BackColor = System.Drawing.Color.White;
			button2.Font = new System.Drawing.Font("Tahoma", 26f, System.Drawing.FontStyle.Bold);
			button2.ForeColor = System.Drawing.Color.Navy;
			button2.Location = new System.Drawing.Point(3, 64);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(217, 55);
			button2.TabIndex = 1;
			button2.Text = "26.5mm";
			button2.Click += new System.EventHandler(button2_Click);
			button3.BackColor = System.Drawing.Color.White;
			button3.Font = new System.Drawing.Font("Tahoma", 26f, System.Drawing.FontStyle.Bold);
			button3.ForeColor = System.Drawing.Color.Navy;
			button3.Location = new System.Drawing.Point(3, 3);
			button3.Name = "button3";
			button3.Size = new System.Drawing.Size(217, 55);
			button3.TabIndex = 2;
			button3.Text = "No FP Antenna";
			button3.Click += new System.EventHandler(button3_Click);
			button4.BackColor = System.Drawing.Color.White;
			button4.Font = new System.Drawing.Font("Tahoma", 25f, System.Drawing.FontStyle.Bold);
			button4.ForeColor = System.Drawing.Color.Navy;
			button4.Location = new System.Drawing.Point(3, 186);
			button4.Name = "button4";
			button4.Size = new System.Drawing.Size(217, 55);
			button4.TabIndex = 3;
			button4.Text = " 12.8mm B";
			button4.Click += new System.EventHandler(button4_Click);
			pictureBoxAck.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBoxAck.Image");
			pictureBoxAck.Location = new System.Drawing.Point(302, 308);
			pictureBoxAck.Name = "pictureBoxAck";
			pictureBoxAck.Size = new System.Drawing.Size(70, 70);
			pictureBoxAck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pictureBoxAck.Click += new System.EventHandler(pictureBoxAck_Click);
			serialPort1.BaudRate = 19200;
			serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort1_DataReceived);
			timer1.Enabled = true;
			timer1.Tick += new System.EventHandler(timer1_Tick);
			pictureBox2.Image = (System.Drawing.Image)componentResourceManager.GetObject("pictureBox2.Image");
			pictureBox2.Location = new System.Drawing.Point(3, 338);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(40, 40);
			pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			button5.BackColor = System.Drawing.Color.White;
			button5.Font = new System.Drawing.Font("Tahoma", 26f, System.Drawing.FontStyle.Bold);
			button5.ForeColor = System.Drawing.Color.Navy;
			button5.Location = new System.Drawing.Point(3, 247);
			button5.Name = "button5";
			button5.Size = new System.Drawing.Size(217, 55);
			button5.TabIndex = 4;
			button5.Text = "8.2 x 2 Disk";
			button5.Click += new System.EventHandler(button5_Click);
			button6.BackColor = System.Drawing.Color.White;
			button6.Font = new System.Drawing.Font("Tahoma", 26f, System.Drawing.FontStyle.Bold);
			button6.ForeColor = System.Drawing.Color.Navy;
			button6.Location = new System.Drawing.Point(226, 3);
			button6.Name = "button6";
			button6.Size = new System.Drawing.Size(146, 55);
			button6.TabIndex = 7;
			button6.Text = "6.0mm";
			button6.Click += new System.EventHandler(button6_Click);
			button7.BackColor = System.Drawing.Color.White;
			button7.Font = new System.Drawing.Font("Tahoma", 26f, System.Drawing.FontStyle.Bold);
			button7.ForeColor = System.Drawing.Color.Navy;
			button7.Location = new System.Drawing.Point(226, 64);
			button7.Name = "button7";
			button7.Size = new System.Drawing.Size(146, 55);
			button7.TabIndex = 8;
			button7.Text = "3.8mm A";
			button7.Click += new System.EventHandler(button7_Click);
			button8.BackColor = System.Drawing.Color.White;
			button8.Font = new System.Drawing.Font("Tahoma", 26f, System.Drawing.FontStyle.Bold);
			button8.ForeColor = System.Drawing.Color.Navy;
			button8.Location = new System.Drawing.Point(226, 125);
			button8.Name = "button8";
			button8.Size = new System.Drawing.Size(146, 55);
			button8.TabIndex = 9;
			button8.Text = "3.8mm B";
			button8.Click += new System.EventHandler(button8_Click);
			button9.BackColor = System.Drawing.Color.White;
			button9.Font = new System.Drawing.Font("Tahoma", 26f, System.Drawing.FontStyle.Bold);
			button9.ForeColor = System.Drawing.Color.Navy;
			button9.Location = new System.Drawing.Point(226, 186);
			button9.Name = "button9";
			button9.Size = new System.Drawing.Size(146, 55);
			button9.TabIndex = 10;
			button9.Text = "6.0mm INV";
			button9.Click += new System.EventHandler(button9_Click);
			button10.BackColor = System.Drawing.Color.White;
			button10.Font = new System.Drawing.Font("Tahoma", 26f, System.Drawing.FontStyle.Bold);
			button10.ForeColor = System.Drawing.Color.Navy;
			button10.Location = new System.Drawing.Point(226, 247);
			button10.Name = "button10";
			button10.Size = new System.Drawing.Size(146, 55);
			button10.TabIndex = 11;
			button10.Text = "Rail";
			button10.Click += new System.EventHandler(button10_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.AutoScroll = true;
			BackColor = System.Drawing.Color.Navy;
			base.ClientSize = new System.Drawing.Size(376, 386);
			base.ControlBox = false;
			base.Controls.Add(button10);
			base.Controls.Add(button9);
			base.Controls.Add(button8);
			base.Controls.Add(button7);
			base.Controls.Add(button6);
			base.Controls.Add(button5);
			base.Controls.Add(pictureBox2);
			base.Controls.Add(pictureBoxAck);
			base.Controls.Add(button4);
			base.Controls.Add(button3);
			base.Controls.Add(button2);
			base.Controls.Add(button1);
			base.Name = "Form1";
			Text = "Select Antenna FP";
			ResumeLayout(false);
		}

		private void pictureBoxAck_Click(object o, EventArgs e)
		{
			if (serialPort1.IsOpen)
			{
				// Closing the port ends reading before the form closes.
				serialPort1.Close();
			}
			Close();
		}

		/// <summary>
		/// Runs on a serial worker thread, so it only raises TimerAck.hecho and leaves the
		/// indicator to timer1_Tick. Discarding the buffer after one line means only the newest
		/// sentence is checked. Timeouts, lines without '*' and short checksums throw and are
		/// ignored.
		/// </summary>
		private void serialPort1_DataReceived(object o, SerialDataReceivedEventArgs e)
		{
			try
			{
				string linea = serialPort1.ReadLine();
				serialPort1.DiscardInBuffer();
				// Both sides are compared as numbers, so a lowercase checksum in the line still
				// matches the uppercase text from calculaCRC.
				if (LeeCRCString(linea) == byte.Parse(calculaCRC(linea), System.Globalization.NumberStyles.HexNumber))
				{
					TimerAck.hecho = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reads the two hex digits after the first '*', so "$AB*03" gives 0x03.
		/// </summary>
		private byte LeeCRCString(string dato)
		{
			// A trailing '\r' left by ReadLine sits after the two digits and is cut off by
			// Substring.
			return byte.Parse(dato.Split('*')[1].Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
		}

		/// <summary>
		/// Each selection handler follows this pattern: store the enum value, then repaint through
		/// MenuOff.
		/// </summary>
		private void button3_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.NoFPAntenna;
			MenuOff();
		}

		/// <summary>
		/// Two running byte sums over indices 2 to BufferGpsOut[4] + 5; with 2 at index 4 that
		/// covers indices 2 to 7. The second sum is returned in the high byte, the first in the low
		/// byte.
		/// </summary>
		public static short SetCheckSumUBX(byte[] BufferGpsOut)
		{
			int fin = BufferGpsOut[4] + 6;
			byte ckA = 0;
			byte ckB = 0;
			for (int i = 2; i < fin; i++)
			{
				ckA = (byte)(ckA + BufferGpsOut[i]);
				ckB = (byte)(ckB + ckA);
			}
			// For ckB 0x90 and ckA 0x12, the packed 0x9012 casts to a negative short, -28654, so
			// the two bytes should be read back by masking rather than as a signed value.
			return (short)(((uint)ckB << 8) | ckA);
		}

		/// <summary>
		/// XORs every character after the first up to the first '*'; for "$AB*" that is 0x41 ^
		/// 0x42, giving "03". A line with no '*' throws.
		/// </summary>
		private string calculaCRC(string dato)
		{
			byte crc = 0;
			int i = 1;
			for (; dato[i] != '*'; i++)
			{
				// The XOR is taken on the full char code and then truncated to a byte.
				crc = (byte)(crc ^ dato[i]);
			}
			return string.Format("{0:X2}", crc);
		}

		private void MenuOff()
		{
			// All ten buttons are reset first, so at most one stays green after a change.
			button3.ForeColor = System.Drawing.Color.Navy;
			button2.ForeColor = System.Drawing.Color.Navy;
			button1.ForeColor = System.Drawing.Color.Navy;
			button4.ForeColor = System.Drawing.Color.Navy;
			button5.ForeColor = System.Drawing.Color.Navy;
			button6.ForeColor = System.Drawing.Color.Navy;
			button7.ForeColor = System.Drawing.Color.Navy;
			button8.ForeColor = System.Drawing.Color.Navy;
			button9.ForeColor = System.Drawing.Color.Navy;
			button10.ForeColor = System.Drawing.Color.Navy;
			// The default case returns without highlighting anything; each listed case colours
			// exactly one button.
			switch (TypeAntena)
			{
			default:
				return;
			case TypeAntennaFP.NoFPAntenna:
				button3.ForeColor = System.Drawing.Color.Green;
				break;
			case TypeAntennaFP.Disk26_5mm:
				button2.ForeColor = System.Drawing.Color.Green;
				break;
			case TypeAntennaFP.Disk12_8mmA:
				button1.ForeColor = System.Drawing.Color.Green;
				break;
			case TypeAntennaFP.Disk12_8mmB:
				button4.ForeColor = System.Drawing.Color.Green;
				break;
			case TypeAntennaFP.Disk8_2:
				button5.ForeColor = System.Drawing.Color.Green;
				break;
			case TypeAntennaFP.Disk6_0mm:
				button6.ForeColor = System.Drawing.Color.Green;
				break;
			case TypeAntennaFP.Disk3_8mmA:
				button7.ForeColor = System.Drawing.Color.Green;
				break;
			case TypeAntennaFP.Disk3_8mmB:
				button8.ForeColor = System.Drawing.Color.Green;
				break;
			case TypeAntennaFP.Disk6_0mmInv:
				button9.ForeColor = System.Drawing.Color.Green;
				break;
			case TypeAntennaFP.Rail:
				button10.ForeColor = System.Drawing.Color.Green;
				break;
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.Disk26_5mm;
			MenuOff();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.Disk12_8mmA;
			MenuOff();
		}

		private void button4_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.Disk12_8mmB;
			MenuOff();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Latches whether a valid sentence arrived since the last latch and clears the flag
			// for the next period.
			if (TimerAck.Connection())
			{
				TimerAck.connectionold = TimerAck.hecho;
				TimerAck.hecho = false;
			}
			// Flashes while valid sentences keep arriving and stays steady yellow otherwise.
			if (TimerAck.connectionold)
			{
				// TimerFlash's own period, not every tick, decides when the icon toggles.
				if (TimerFlash.Connection())
				{
					TimerFlash.parpadeo = !TimerFlash.parpadeo;
					if (TimerFlash.parpadeo)
					{
						pictureBox2.Image = AntennaImages.ImageOff();
					}
					else
					{
						pictureBox2.Image = AntennaImages.ImageYellowOn();
					}
				}
			}
			else
			{
				pictureBox2.Image = AntennaImages.ImageYellowOn();
			}
		}

		private void button5_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.Disk8_2;
			MenuOff();
		}

		private void button6_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.Disk6_0mm;
			MenuOff();
		}

		private void button7_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.Disk3_8mmA;
			MenuOff();
		}

		private void button8_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.Disk3_8mmB;
			MenuOff();
		}

		private void button9_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.Disk6_0mmInv;
			MenuOff();
		}

		/// <summary>
		/// The value each handler stores must match its case in MenuOff, or a click would light a
		/// different button.
		/// </summary>
		private void button10_Click(object sender, EventArgs e)
		{
			TypeAntena = TypeAntennaFP.Rail;
			MenuOff();
		}
	}
}
