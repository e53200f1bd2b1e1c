/*
 * Lets the user pick a serial port name and a baud rate from two drop-down lists and hands them
 * back through public fields. The constructor seeds both fields and both lists from its arguments,
 * so a value outside the standard choices still appears and starts selected. OK copies the two
 * selections into the fields. Cancel, Escape or closing the window keep the values passed in, so
 * callers can read ResuPort and ResuSpeed after ShowDialog either way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _CPorts
{
    /// <summary>
    /// Diálogo modal que elige el puerto serie y su velocidad. ResuPort y ResuSpeed empiezan con
    /// los valores recibidos y OK los cambia por los elegidos; Cancel los deja como estaban.
    /// </summary>
    public class PortFP : Form
    {
        public string ResuPort;
        public int ResuSpeed;

        public ComboBox comboPort;
        public ComboBox comboSpeed;
        public Button btnOk;
        public Button btnCancel;

        public PortFP(string port, int speed)
        {
            ResuPort = port;
            ResuSpeed = speed;
            this.Text = "Port";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(400, 180);
            comboPort = new ComboBox();
            comboPort.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPort.Font = new Font("Arial", 16F, FontStyle.Bold);
            comboPort.SetBounds(10, 20, 180, 40);
            for (int i = 1; i <= 9; i++)
            {
                comboPort.Items.Add("COM" + i);
            }
            // A port outside COM1 to COM9, such as COM12, is appended after COM9. Without it,
            // setting SelectedItem below would leave the list with nothing selected.
            if (!comboPort.Items.Contains(port))
            {
                comboPort.Items.Add(port);
            }
            comboPort.SelectedItem = port;
            comboSpeed = new ComboBox();
            comboSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            comboSpeed.Font = new Font("Arial", 16F, FontStyle.Bold);
            comboSpeed.SetBounds(210, 20, 180, 40);
            foreach (int s in new int[] { 4800, 9600, 19200, 38400, 57600, 115200 })
            {
                comboSpeed.Items.Add(s);
            }
            // The speed works the same way: 2400 would be appended after 115200. The items are
            // boxed ints, which the cast in btnOk_Click relies on.
            if (!comboSpeed.Items.Contains(speed))
            {
                comboSpeed.Items.Add(speed);
            }
            comboSpeed.SelectedItem = speed;
            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.SetBounds(80, 120, 100, 40);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel = new Button();
            btnCancel.Text = "Cancel";
            btnCancel.SetBounds(220, 120, 100, 40);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            this.Controls.Add(comboPort);
            this.Controls.Add(comboSpeed);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // DropDownList keeps the user to listed items, and the constructor selected the passed
            // values, so both casts read the chosen entries.
            ResuPort = (string)comboPort.SelectedItem;
            ResuSpeed = (int)comboSpeed.SelectedItem;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
