/*
 * A Windows Forms dialog that opens the receiver serial port with settings loaded from the
 * registry, counts NMEA sentences by type and sends configuration commands. Lines arrive on the
 * serial event thread, are checked against their XOR checksum and increment fields of the shared
 * ReceiverCounters, which timer1 copies into labels on the UI thread every 500 ms. One button
 * sends an NMEA info-level command built from the combo box, and another sends a UBX binary frame
 * with sync bytes, class, ID, little-endian length and a Fletcher checksum. The GpsBuffer handlers
 * parse a CFG GNSS reply into configuration blocks and write one block back with its enable byte
 * set or cleared.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BackInfoV10;
using System.IO.Ports;
using System.Text.RegularExpressions;
namespace _UbloxConf
{
    public class UbloxConf : System.Windows.Forms.Form
    {
        /// <summary>
        /// msglb supplies the connection-failure text shown by the constructor, button5_Click and
        /// button6_Click.
        /// </summary>
        private CMensajesFP.Mensaje msglb = new CMensajesFP.Mensaje();
        private System.ComponentModel.IContainer components;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox check3;
        private System.Windows.Forms.CheckBox check4;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label Label5;
        private System.Windows.Forms.Label Label6;
        private System.Windows.Forms.Label Label7;
        private System.Windows.Forms.CheckBox check7;
        private System.Windows.Forms.CheckBox check8;
        private System.Windows.Forms.Label check11;
        private System.Windows.Forms.CheckBox check9;
        private System.Windows.Forms.Button bt_CfgCOne;
        /// <summary>
        /// mensaje holds the raw received bytes (Buffer1, with recividos as the count), the parsed
        /// GNSSRx fields and the outgoing frame in Buffer2.
        /// </summary>
        private GpsBuffer mensaje = new GpsBuffer();
        private ReceiverCounters counters = new ReceiverCounters();
        /// <summary>
        /// Scratch frame for button6_Click; its 100 bytes leave room for the 21 bytes that frame
        /// uses.
        /// </summary>
        private byte[] mensajeCfg = new byte[100];
        private string checksum = string.Empty;

        //*******************
        public UbloxConf()
        {
            // InitializeComponent has to run first because it creates serialPort1; its 19200 baud
            // default is then replaced by the registry value.
            InitializeComponent();
            //************************
            //Llena de los datos
            //el puerto de 
            //************************
            BackInfo.GetInfoFromRegistry();
            serialPort1.PortName = BackInfo.PortAntenaNumber;
            serialPort1.BaudRate = BackInfo.PortAntenaSpeed;
            //**************
            this.Location = new Point((800 - this.Width) / 2, (480 - this.Height) / 2);
            //**********************
            try
            {
                // A failed open only shows a message, so the form still appears with the port
                // closed.
                if (!serialPort1.IsOpen)
                {
                    serialPort1.Open();
                }
            }
            catch
            {
                MessageBox.Show(msglb.Mostrar(msglb.falloConex));
            }
        }
        /// <summary>
        /// serialPort1 was created inside the components container, so disposing the container here
        /// also disposes the port.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls in designer style. timer1 starts ticking at once, every 500 ms.
        /// panel1 starts disabled, so its combo box, checkboxes and arrow button are visible but
        /// can't be used. Each count label sits on the same row as a checkbox. bt_CfgCOne is wired
        /// to button5_Click, and "&amp;&amp;" in button1's text shows a literal ampersand.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.check11 = new System.Windows.Forms.Label();
            this.check9 = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.check7 = new System.Windows.Forms.CheckBox();
            this.check8 = new System.Windows.Forms.CheckBox();
            this.check4 = new System.Windows.Forms.CheckBox();
            this.check3 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button4 = new System.Windows.Forms.Button();
            this.bt_CfgCOne = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.serialPort1.BaudRate = 19200;
            this.serialPort1.Handshake = System.IO.Ports.Handshake.None;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);

            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            //*************
            //Button Clue
            //*************
            this.button1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.button1.Location = new System.Drawing.Point(244, 158);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(158, 49);
            this.button1.TabIndex = 13;
            this.button1.Text = "Clue&&S&&alir";
            this.button1.Click += new EventHandler(this.button1_Click);
            //********
            //Panel 1
            //********
            this.panel1.Controls.Add(this.check11);
            this.panel1.Controls.Add(this.check9);
            this.panel1.Controls.Add(this.Label2);
            this.panel1.Controls.Add(this.Label5);
            this.panel1.Controls.Add(this.Label6);
            this.panel1.Controls.Add(this.Label7);
            this.panel1.Controls.Add(this.check7);
            this.panel1.Controls.Add(this.check8);
            this.panel1.Controls.Add(this.check4);
            this.panel1.Controls.Add(this.check3);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 204);
            //
            // check11
            //
            this.check11.BackColor = System.Drawing.Color.Gray;
            this.check11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.check11.Location = new System.Drawing.Point(128, 174);
            this.check11.Name = "check11";
            this.check11.Size = new System.Drawing.Size(79, 20);
            this.check11.Text = "0";
            this.check11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // check9
            //
            this.check9.BackColor = System.Drawing.Color.Gray;
            this.check9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.check9.Location = new System.Drawing.Point(13, 174);
            this.check9.Name = "check9";
            this.check9.Size = new System.Drawing.Size(109, 20);
            this.check9.TabIndex = 24;
            this.check9.Text = "TXT";
            //
            // Label2
            //
            this.Label2.BackColor = System.Drawing.Color.Gray;
            this.Label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.Label2.Location = new System.Drawing.Point(128, 148);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(79, 20);
            this.Label2.Text = "0";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // Label5
            //
            this.Label5.BackColor = System.Drawing.Color.Gray;
            this.Label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.Label5.Location = new System.Drawing.Point(128, 122);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(79, 20);
            this.Label5.Text = "0";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // Label6
            //
            this.Label6.BackColor = System.Drawing.Color.Gray;
            this.Label6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.Label6.Location = new System.Drawing.Point(128, 96);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(79, 20);
            this.Label6.Text = "0";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // Label7
            //
            this.Label7.BackColor = System.Drawing.Color.Gray;
            this.Label7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.Label7.Location = new System.Drawing.Point(128, 70);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(79, 20);
            this.Label7.Text = "0";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // check7
            //
            this.check7.BackColor = System.Drawing.Color.Gray;
            this.check7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.check7.Location = new System.Drawing.Point(13, 148);
            this.check7.Name = "check7";
            this.check7.Size = new System.Drawing.Size(109, 20);
            this.check7.TabIndex = 22;
            this.check7.Text = "GGA";
            //
            // check8
            //
            this.check8.BackColor = System.Drawing.Color.Gray;
            this.check8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.check8.Location = new System.Drawing.Point(13, 122);
            this.check8.Name = "check8";
            this.check8.Size = new System.Drawing.Size(109, 20);
            this.check8.TabIndex = 21;
            this.check8.Text = "RMC";
            //
            // check4
            //
            this.check4.BackColor = System.Drawing.Color.Gray;
            this.check4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.check4.Location = new System.Drawing.Point(13, 70);
            this.check4.Name = "check4";
            this.check4.Size = new System.Drawing.Size(109, 20);
            this.check4.TabIndex = 20;
            this.check4.Text = "GSA";
            //
            // check3
            //
            this.check3.BackColor = System.Drawing.Color.Gray;
            this.check3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.check3.Location = new System.Drawing.Point(13, 96);
            this.check3.Name = "check3";
            this.check3.Size = new System.Drawing.Size(109, 20);
            this.check3.TabIndex = 19;
            this.check3.Text = "Notice";
            //
            // comboBox1
            //
            this.comboBox1.BackColor = System.Drawing.Color.White;
            this.comboBox1.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Bold);
            this.comboBox1.Items.Add("Off");
            this.comboBox1.Items.Add("Error");
            this.comboBox1.Items.Add("Warning");
            this.comboBox1.Items.Add("Notice");
            this.comboBox1.Items.Add("Debug");
            this.comboBox1.Location = new System.Drawing.Point(13, 16);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(160, 48);
            this.comboBox1.TabIndex = 18;
            //
            // button4
            //
            this.button4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.button4.Location = new System.Drawing.Point(179, 16);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(53, 48);
            this.button4.TabIndex = 17;
            this.button4.Text = "->";
            this.button4.Click += new EventHandler(this.button4_Click);
            //**********
            // button6
            //**********
            this.button6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.button6.Location = new System.Drawing.Point(244, 58);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(158, 49);
            this.button6.TabIndex = 29;
            this.button6.Text = "CONFIG GNSS";
            this.button6.Click += new EventHandler(this.button6_Click);
            //*********
            // bt_CfgCOne
            //*********
            this.bt_CfgCOne.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.bt_CfgCOne.Location = new System.Drawing.Point(244, 3);
            this.bt_CfgCOne.Name = "bt_CfgCOne";
            this.bt_CfgCOne.Size = new System.Drawing.Size(158, 49);
            this.bt_CfgCOne.TabIndex = 16;
            this.bt_CfgCOne.Text = "CONF GPS";
            this.bt_CfgCOne.Click += new EventHandler(this.button5_Click);

            //*********************
            // UbloxConf
            //*********************
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(406, 213);
            this.ControlBox = false;
            this.Controls.Add(this.button6);
            this.Controls.Add(this.bt_CfgCOne);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.button1);
            this.Name = "UbloxConf";
            this.Text = "UbloxConf";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Computes the 8-bit Fletcher pair used by UBX frames over the class, ID, length and
        /// payload bytes.
        /// </summary>
        public short GetCheckSumUBX(byte[] BufferGpsOut)
        {
            // Only the low length byte at index 4 is read. Adding 6 covers the two sync bytes,
            // class, ID and the two length bytes, so the loop stops right after the payload.
            int Longitud = BufferGpsOut[4] + 6;  //6 es el tamaño del encabezado
            int Posicion;
            byte CRC_A = 0;
            byte CRC_B = 0;
            // Example: for B5 62 06 01 00 00 the length is 0, so the loop covers indices 2 to 5. A
            // runs 6, 7, 7, 7 and B runs 6, 13, 20, 27, giving 0x1B07.
            for (Posicion = 2; Posicion < Longitud; Posicion++)
            {
                CRC_A = (byte)(CRC_A + BufferGpsOut[Posicion]);
                CRC_B = (byte)(CRC_B + CRC_A);
            }
            // CK_B goes in the high byte and CK_A in the low byte, so callers write the low byte
            // first.
            return (short)((CRC_B << 8) | (CRC_A));
        }
        /// <summary>
        /// XORs every character after the leading '$' up to the '*' and returns the result as two
        /// uppercase hex digits. For example, "$AB*" gives 0x41 ^ 0x42 = "03".
        /// </summary>
        public string ChecksumNMEAGenerar(string Buffer)
        {
            byte ChecksumXor = 0;
            int Subinterador = 1;
            ChecksumXor = 0;
            // A string with no '*' runs past its end and throws IndexOutOfRangeException, which
            // both callers catch.
            while (Buffer[Subinterador] != '*')
            {
                ChecksumXor = (byte)(ChecksumXor ^ Buffer[Subinterador]);
                Subinterador++;
            }
            Subinterador++; //SALTAR EL *
            return string.Format("{0:X2}", ChecksumXor);
        }
        
        /// <summary>
        /// SerialPort raises this event on a worker thread, so it only updates counters and never
        /// touches controls.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // ReadLine blocks until the port's newline arrives, so each call handles one whole
                // sentence.
                string inData = serialPort1.ReadLine();
                string cadenaNMEA;
                byte ValorChecksum = ExtraerChecksum(inData);
                // Sentences whose transmitted checksum differs from the recomputed one are dropped
                // without counting.
                if (ValorChecksum == Byte.Parse(ChecksumNMEAGenerar(inData), System.Globalization.NumberStyles.HexNumber))
                {
                    // Skips the '$' and the two-character talker, so "$GPGGA,..." yields "GGA".
                    // Lines shorter than six characters throw, and the empty catch drops them.
                    cadenaNMEA = inData.Substring(3, 3);
                    if (cadenaNMEA == "GSA")
                    {
                        counters.GsaCount++;   //GSA
                    }
                    if (cadenaNMEA == "RMC")
                    {
                        counters.RmcCount++;   //RMC
                    }
                    if (cadenaNMEA == "TXT")
                    {
                        counters.TxtCount++;   //TXT
                    }
                    if (cadenaNMEA == "GGA")
                    {
                        counters.GgaCount++;   //GGA
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Splits on '*' and parses the first two characters after it as a hex byte. "...*3F" gives
        /// 63.
        /// </summary>
        private byte ExtraerChecksum(string SentenciaNMEA)
        {
            string[] innerSplit = Regex.Split(SentenciaNMEA, @"\*");
            return Byte.Parse(innerSplit[1].Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
        }
        /// <summary>
        /// Same Fletcher computation as GetCheckSumUBX, but static, so it needs no form instance.
        /// </summary>
        public static short SetCheckSumUBX(byte[] BufferGpsOut)
        {
            int Longitud = BufferGpsOut[4] + 6;  //6 es el tamaño del encabezado
            int Posicion;
            byte CRC_A = 0;
            byte CRC_B = 0;
            for (Posicion = 2; Posicion < Longitud; Posicion++)
            {
                CRC_A = (byte)(CRC_A + BufferGpsOut[Posicion]);
                CRC_B = (byte)(CRC_B + CRC_A);
            }
            return (short)((CRC_B << 8) | (CRC_A));
        }
        /// <summary>
        /// Runs on the UI thread and shows each count beside its checkbox row: GSA, Sentence2Count,
        /// RMC, GGA and TXT.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Label7.Text = counters.GsaCount.ToString();
            Label6.Text = counters.Sentence2Count.ToString();
            Label5.Text = counters.RmcCount.ToString();
            check11.Text = counters.TxtCount.ToString();
            Label2.Text = counters.GgaCount.ToString();
        }
        //***************
        private void button1_Click(object sender, EventArgs e)
        {
            // The timer stops before the port closes and the form goes away, so no tick runs
            // during shutdown.
            timer1.Enabled = false;
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.Close();
            }
            this.Close();
        }
        /// <summary>
        /// Closes the port before showing the port dialog, then reopens it with the chosen port and
        /// speed and discards any stale input.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.Close();
            }
            _CPorts.PortFP Ventana = new _CPorts.PortFP(BackInfo.PortAntenaNumber, BackInfo.PortAntenaSpeed);
            Ventana.ShowDialog();
            // The dialog's results are taken without checking, so cancelling still applies
            // whatever ResuPort and ResuSpeed hold.
            BackInfo.PortAntenaNumber = Ventana.ResuPort;
            BackInfo.PortAntenaSpeed = Ventana.ResuSpeed;

            Ventana.Close();
            Ventana.Dispose();
            serialPort1.PortName = BackInfo.PortAntenaNumber;
            serialPort1.BaudRate = BackInfo.PortAntenaSpeed;
            try
            {
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {
                    serialPort1.DiscardInBuffer();
                }
            }
            catch
            {
                MessageBox.Show(msglb.Mostrar(msglb.falloConex));
            }
            // Settings are saved even when the reopen failed.
            BackInfo.SaveToRegistry();
        }
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                string message;
                // With nothing selected, SelectedIndex is -1 and this throws. That case and a
                // failed write both end in the "Seleccionar Primero" prompt.
                string Opcion = comboBox1.Items[comboBox1.SelectedIndex].ToString();
                // The trailing '*' is what stops ChecksumNMEAGenerar. The hex checksum and CRLF
                // are appended after it.
                message = "$PFEC,GPint,INF-" + Opcion + "*";
                message = message + ChecksumNMEAGenerar(message) + "\r\n";
                serialPort1.Write(message);
            }
            catch
            {
                MessageBox.Show("Seleccionar Primero");
            }
        }
        private void button6_Click(object sender, EventArgs e)
        {
            mensajeCfg[0] = 0xB5;//sync1
            mensajeCfg[1] = 0x62;//sync2
            mensajeCfg[2] = (byte)Clase.CFG;
            mensajeCfg[3] = 0x09;
            // Payload length is 13 (0x0D) low byte and 0 high byte, so the payload fills indices 6
            // to 18.
            mensajeCfg[4] = 0x0D;
            mensajeCfg[5] = 0x00;
            mensajeCfg[6] = 0x00;
            mensajeCfg[7] = 0x00;
            mensajeCfg[8] = 0x00;
            mensajeCfg[9] = 0x00;
            mensajeCfg[10] = 0x01;
            mensajeCfg[11] = 0x00;
            mensajeCfg[12] = 0x00;
            mensajeCfg[13] = 0x00;
            mensajeCfg[14] = 0x01;
            mensajeCfg[15] = 0x00;
            mensajeCfg[16] = 0x00;
            mensajeCfg[17] = 0x00;
            mensajeCfg[18] = 0x17;

            int Longitud = mensajeCfg[4];
            short CheckSum = GetCheckSumUBX(mensajeCfg);
            // With Longitud 13, CK_A goes to index 19 and CK_B to index 20, and the write below
            // sends 21 bytes.
            mensajeCfg[Longitud + 6] = (byte)(CheckSum); //agregar checksum al final
            mensajeCfg[Longitud + 7] = (byte)(CheckSum >> 8);  //agreagr checksum
            //escribir el buffer
            try
            {
                serialPort1.Write(mensajeCfg, 0, Longitud + 8);
            }
            catch
            {
                // The port may not be open (no receiver): say so, as the constructor does.
                MessageBox.Show(msglb.Mostrar(msglb.falloConex));
            }
        }
        /// <summary>
        /// Appends the available bytes to Buffer1 at offset recividos, then parses a CFG GNSS
        /// payload that starts at index 6. msgVer, the two channel counts and numConfigBlocks come
        /// first.
        /// </summary>
        private void serialPort1_DataReceived1(object sender, EventArgs e)
        {
            // buffer se empieza a guardar todo lo que se ha recibido
            int bytes = serialPort1.BytesToRead;
            serialPort1.Read(mensaje.Buffer1, mensaje.recividos, bytes);
            // recividos is set to this read's byte count, not added to it.
            mensaje.recividos = bytes;

            mensaje.GNSSRx.msgVer = mensaje.Buffer1[6];
            mensaje.GNSSRx.numTrkChHw = mensaje.Buffer1[7];
            mensaje.GNSSRx.numTrkChUse = mensaje.Buffer1[8];
            mensaje.GNSSRx.numConfigBlocks = mensaje.Buffer1[9];
            // Each block is 8 bytes starting at index 10, so block 2 starts at 26. flagsEnable is
            // at offset 4 and flagsSigCfgMask at offset 6.
            for (int i = 0; i < mensaje.GNSSRx.numConfigBlocks; i++)
            {
                mensaje.GNSSRx.BlockGnss1[i].gnssId = mensaje.Buffer1[10 + (i * 8)];
                mensaje.GNSSRx.BlockGnss1[i].resTrkCh = mensaje.Buffer1[11 + (i * 8)];
                mensaje.GNSSRx.BlockGnss1[i].maxTrkCh = mensaje.Buffer1[12 + (i * 8)];
                mensaje.GNSSRx.BlockGnss1[i].reserved1 = mensaje.Buffer1[13 + (i * 8)];
                mensaje.GNSSRx.BlockGnss1[i].flagsEnable = mensaje.Buffer1[14 + (i * 8)];
                mensaje.GNSSRx.BlockGnss1[i].flagsSigCfgMask = mensaje.Buffer1[16 + (i * 8)];
            }
        }
        /// <summary>
        /// Clears the receive state, then sends a CFG GNSS frame that carries the header values
        /// from the last parsed reply plus only block 6, with its enable byte set to 1.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            mensaje.recividos = 0;

            for (int i = 0; i < mensaje.Buffer1.Length; i++)
                mensaje.Buffer1[i] = 0;

            // The payload is 12 bytes: 4 header bytes plus one 8-byte block.
            short lenForHeader = 0x0C; //12

            mensaje.Buffer2[0] = 0xB5;
            mensaje.Buffer2[1] = 0x62;
            mensaje.Buffer2[2] = (byte)Clase.CFG;
            mensaje.Buffer2[3] = (byte)ID.GNSS;
            mensaje.Buffer2[4] = (byte)(lenForHeader);
            mensaje.Buffer2[5] = (byte)(lenForHeader >> 8);
            mensaje.Buffer2[6] = mensaje.GNSSRx.msgVer;
            mensaje.Buffer2[7] = mensaje.GNSSRx.numTrkChHw;
            mensaje.Buffer2[8] = mensaje.GNSSRx.numTrkChUse;
            mensaje.Buffer2[9] = 0x01;  //Solo queremos la informacion de un Blockgnss
            // Block 6 must already have been filled by a parsed reply. Otherwise the default zero
            // fields are sent.
            mensaje.Buffer2[10] = mensaje.GNSSRx.BlockGnss1[6].gnssId;
            mensaje.Buffer2[11] = mensaje.GNSSRx.BlockGnss1[6].resTrkCh;
            mensaje.Buffer2[12] = mensaje.GNSSRx.BlockGnss1[6].maxTrkCh;
            mensaje.Buffer2[13] = mensaje.GNSSRx.BlockGnss1[6].reserved1;
            mensaje.Buffer2[14] = 0x01;  //Activa la señal
            mensaje.Buffer2[15] = 0x00;  //Reservado
            mensaje.Buffer2[16] = mensaje.GNSSRx.BlockGnss1[6].flagsSigCfgMask;
            mensaje.Buffer2[17] = 0x00;  //Reservado

            mensaje.CalcularChecksum();
            // Both buffers are discarded before the write, so pending input and unsent output
            // don't mix with this exchange.
            serialPort1.DiscardInBuffer();
            serialPort1.DiscardOutBuffer();
            // Sends 12 + 8 = 20 bytes: 6 header bytes, the payload and the two checksum bytes.
            serialPort1.Write(mensaje.Buffer2, 0, lenForHeader + 8);
        }
        /// <summary>
        /// Identical to button7_Click except that the enable byte at index 14 is 0, which sends the
        /// same block with the signal switched off.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            mensaje.recividos = 0;

            for (int i = 0; i < mensaje.Buffer1.Length; i++)
                mensaje.Buffer1[i] = 0;

            short lenForHeader = 0x0C; //12

            mensaje.Buffer2[0] = 0xB5;
            mensaje.Buffer2[1] = 0x62;
            mensaje.Buffer2[2] = (byte)Clase.CFG;
            mensaje.Buffer2[3] = (byte)ID.GNSS;
            mensaje.Buffer2[4] = (byte)(lenForHeader);
            mensaje.Buffer2[5] = (byte)(lenForHeader >> 8);
            mensaje.Buffer2[6] = mensaje.GNSSRx.msgVer;
            mensaje.Buffer2[7] = mensaje.GNSSRx.numTrkChHw; 
            mensaje.Buffer2[8] = mensaje.GNSSRx.numTrkChUse; 
            mensaje.Buffer2[9] = 0x01;  //Solo queremos la informacion de un Blockgnss
            mensaje.Buffer2[10] = mensaje.GNSSRx.BlockGnss1[6].gnssId;
            mensaje.Buffer2[11] = mensaje.GNSSRx.BlockGnss1[6].resTrkCh;
            mensaje.Buffer2[12] = mensaje.GNSSRx.BlockGnss1[6].maxTrkCh;
            mensaje.Buffer2[13] = mensaje.GNSSRx.BlockGnss1[6].reserved1;
            mensaje.Buffer2[14] = 0x00;  //desactiva la señal
            mensaje.Buffer2[15] = 0x00;  //Reservado
            mensaje.Buffer2[16] = mensaje.GNSSRx.BlockGnss1[6].flagsSigCfgMask;
            mensaje.Buffer2[17] = 0x00;  //Reservado

            mensaje.CalcularChecksum();
            serialPort1.DiscardInBuffer();
            serialPort1.DiscardOutBuffer();
            serialPort1.Write(mensaje.Buffer2, 0, lenForHeader + 8);
        }
        /// <summary>
        /// Counters shared between the serial thread (writer) and timer1 (reader).
        /// </summary>
        private sealed class ReceiverCounters
        {
            /// <summary>
            /// Plain int fields incremented with ++ from one thread and only read by the timer.
            /// Nothing in this class ever resets them.
            /// </summary>
            public int GsaCount;
            public int TxtCount;
            public int RmcCount;
            public int GgaCount;
            public int Sentence2Count;
            public string StatusText;
            public string PortText;
            public string DetailText;
            public string NoteText;
            public bool SentenceOneEnabled;
            public bool SentenceTwoEnabled;
            public bool SentenceThreeEnabled;
            public bool SentenceFourEnabled;
            public bool SentenceFiveEnabled;
            public bool ShowDetails;
            public bool ShowNotes;
            public int TotalCount;
            public int ErrorCount;
            public int ChecksumErrorCount;
            public bool AutoRefresh = true;
            public bool AutoScroll = true;
        }
    }
}
