/*
 * Drives the configuration dialogs with queued UI steps and checks both what they show and what
 * they store. Each test queues its steps with Ui.Then, opens the dialog modally, and then requires
 * Ui.Done so that a step that never ran fails the test. Stored values are checked in two ways:
 * straight from the registry with Stored, or by reloading through BackInfo.GetInfoFromRegistry.
 * The constructor loads the settings first, as the program does, so that every test starts from
 * the loaded state.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BackInfoV10;
using CMensajesFP;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class ConfigDialogsTests
    {
        /// <summary>
        /// The key under HKEY_USERS where BackInfo keeps its settings; Stored reads it directly.
        /// </summary>
        const string Key = "SOFTWARE\\TorvoNix\\RenvaVioNew";

        // The program loads before it saves; on a first start the load says so in a CMensajeOK.
        public ConfigDialogsTests()
        {
            // Only a first start shows the message, so the closing step is queued only when the
            // key does not exist yet.
            if (Registry.Users.OpenSubKey(Key) == null) Ui.Then<CMensajeOK>(f => f.Close());
            BackInfo.GetInfoFromRegistry();
        }

        /// <summary>
        /// Returns the text exactly as saved, so a number comes back as "9600" and not 9600. If the
        /// key is missing, OpenSubKey gives null and this throws.
        /// </summary>
        static string Stored(string name)
        {
            return (string)Registry.Users.OpenSubKey(Key).GetValue(name);
        }

        [Fact]
        public void SelectAntennaKeySetsAndHighlightsType()
        {
            // The form opens the machine's first serial port; where that fails it says so first.
            Ui.Then<Form>(f => { if (f is CMensajeOK) Ui.Click(((CMensajeOK)f).btnOk); });
            var d = new SelectAntenna.Form1(0);
            Color picked = Color.Empty, other = Color.Empty, labelled = Color.Empty;
            TypesPoint.TypeAntennaFP byLabel = 0;
            // The labelled button is clicked first to check that lookup by caption sets the type
            // and turns it green. The later clicks on button6 and then the acknowledge box decide
            // the final type.
            Ui.Then<SelectAntenna.Form1>(f =>
            {
                Button b = f.Controls.OfType<Button>().Single(x => x.Text == "26.5mm");
                Ui.Click(b); byLabel = f.TypeAntena; labelled = b.ForeColor;
                Ui.Click(Ui.Field<Button>(f, "button6"));
                picked = Ui.Field<Button>(f, "button6").ForeColor;
                other = Ui.Field<Button>(f, "button3").ForeColor;
                Ui.Click(Ui.Field<PictureBox>(f, "pictureBoxAck"));
            });
            d.ShowDialog();
            Assert.True(Ui.Done);
            // The result after the acknowledge comes from the last pick, button6, not from the
            // labelled button.
            Assert.Equal(TypesPoint.TypeAntennaFP.Disk6_0mm, d.TypeAntena);
            Assert.Equal(Color.Green, picked);
            // A button that was not picked keeps Navy, so only the picked one changes colour.
            Assert.Equal(Color.Navy, other);
            Assert.Equal(TypesPoint.TypeAntennaFP.Disk26_5mm, byLabel);
            Assert.Equal(Color.Green, labelled);
        }

        [Fact]
        public void UbloxConfWithoutPortSaysSoAndSavesNewPort()
        {
            string said = null;
            // Catches the message shown on opening when the serial port cannot be opened, and
            // records its form type.
            Ui.Then<Form>(f => { said = f.GetType().Name; f.Close(); });
            var d = new _UbloxConf.UbloxConf();
            // CONFIG GNSS with no receiver on the port says so as well.
            Ui.Then<_UbloxConf.UbloxConf>(f => Ui.Press(Ui.Field<Button>(f, "button6")));
            Ui.Then<Form>(f => { said += " " + f.GetType().Name; f.Close(); });
            // Opens the port dialog; COM4 at 9600 is chosen and accepted.
            Ui.Then<_UbloxConf.UbloxConf>(f => Ui.Press(Ui.Field<Button>(f, "bt_CfgCOne")));
            Ui.Then<_CPorts.PortFP>(f => { f.comboPort.SelectedItem = "COM4"; f.comboSpeed.SelectedItem = 9600; Ui.Click(f.btnOk); });
            // The form that follows the port dialog is closed without being checked.
            Ui.Then<Form>(f => f.Close());
            // button1 leaves UbloxConf, which ends ShowDialog.
            Ui.Then<_UbloxConf.UbloxConf>(f => Ui.Click(Ui.Field<Button>(f, "button1")));
            d.ShowDialog();
            Assert.True(Ui.Done);
            // Both messages, on opening and after CONFIG GNSS, come from the same form type.
            Assert.Equal("MessageBoxForm MessageBoxForm", said);
            Assert.Equal("COM4", Stored("PortAntenaNumber"));
            // The speed is saved as text, like the port name.
            Assert.Equal("9600", Stored("PortAntenaSpeed"));
        }

        // ConfigurationMain's steps: a key that opens a dialog, then the dialog's own step.
        static void ConfigKey(string key) { Ui.Then<OtherConfigurations.ConfigurationMain>(f => Ui.Press(Ui.Field<Button>(f, key))); }

        // Shows ConfigurationMain with the queued steps and leaves it with the exit key, which saves.
        static OtherConfigurations.ConfigurationMain ShowConfig(OtherConfigurations.ConfigurationMain d)
        {
            // Queued after the test's own steps, so the exit key, which saves, runs last.
            Ui.Then<OtherConfigurations.ConfigurationMain>(f => Ui.Click(Ui.Field<Control>(f, "teclaFPSimple1")));
            d.ShowDialog();
            Assert.True(Ui.Done);
            return d;
        }

        [Fact]
        public void ConfigNumberEditedComesBackFromRegistry()
        {
            // A known starting value lets the test check that the editor opens with the current
            // setting.
            BackInfo.UmbralCurveDistanceToPointMin = 5;
            string seed = null;
            var d = new OtherConfigurations.ConfigurationMain();
            ConfigKey("button16");
            Ui.Then<CEnterValue>(e => { seed = e.TextIn.Text; e.TextIn.Text = "7"; Ui.Click(e.btnOk); });
            ShowConfig(d);
            Assert.Equal("5", seed);
            // Clearing the value before the reload proves that 7 came back from the registry, not
            // from memory.
            BackInfo.UmbralCurveDistanceToPointMin = 0;
            BackInfo.GetInfoFromRegistry();
            Assert.Equal(7, BackInfo.UmbralCurveDistanceToPointMin);
        }

        [Fact]
        public void ConfigToggleFlipsAndIsSaved()
        {
            // Starting from false means that a single click must store "True" and show green.
            BackInfo.GuieCorrectionA = false;
            Color shown = Color.Empty;
            var d = new OtherConfigurations.ConfigurationMain();
            Ui.Then<OtherConfigurations.ConfigurationMain>(f => { Ui.Click(Ui.Field<Button>(f, "button4")); shown = Ui.Field<Button>(f, "button4").ForeColor; });
            ShowConfig(d);
            Assert.Equal(Color.Green, shown);
            Assert.Equal("True", Stored("GuieCorrectionA"));
        }

        [Fact]
        public void ConfigColourPickedIsSavedAsRGB()
        {
            var d = new OtherConfigurations.ConfigurationMain();
            ConfigKey("button2");
            // The picked palette colour is stored as its red, green and blue values joined by
            // hyphens.
            Ui.Then<_SelectColor.SelectColor>(c => { Ui.Click(c.Paleta[2]); Ui.Click(c.btnOk); });
            ShowConfig(d);
            Assert.Equal("0-0-255", Stored("GuiaHeadColorLinea"));
        }

        [Fact]
        public void ConfigFactoryValuesAfterYes()
        {
            // A non-factory width makes the reset to 1 visible in both the setting and the
            // caption.
            BackInfo.GuiaHeadAnchoLinea = 9;
            string caption = null;
            var d = new OtherConfigurations.ConfigurationMain();
            ConfigKey("button66");
            Ui.Then<CMensajeOK>(m => Ui.Click(m.btnOk));
            // Read after the confirmation, so the caption shows the width after the reset.
            Ui.Then<OtherConfigurations.ConfigurationMain>(c => caption = Ui.Field<Button>(c, "button1").Text);
            ShowConfig(d);
            Assert.Equal(1, BackInfo.GuiaHeadAnchoLinea);
            Assert.Equal("Ancho Línea: 1", caption);
            // After the factory reset, the dialog is left on the tab with index 2.
            Assert.Equal(2, Ui.Field<TabControl>(d, "ConfigTabControl").SelectedIndex);
        }
    }
}
