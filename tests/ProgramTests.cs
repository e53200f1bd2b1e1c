/*
 * Runs the settings program's forms as a user would, through steps handed to Ui that act on each
 * form or dialog as it appears. The tests then check what was shown and, after Reload, what was
 * stored in the registry. The constructor saves factory values first, so every test starts from
 * the same stored settings. Key reads a TeclaConfIbTd by field name, Enter answers the next value
 * editor, Message answers the next message and keeps its title and text, and Folder and Ran build
 * and watch a script in a fresh folder. Each test asserts Ui.Done once ShowDialog returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BackInfoV10;
using CMensajesFP;
using ProgramInstaller;
using _LoadWidthSections;
using _TeclaConfIbTd;
using Xunit;

namespace Tests
{
    // The settings program driven as a user would; the registry is the run's own (MONO_REGISTRY_PATH).
    public class ProgramTests
    {
        // Each test starts from stored factory values, so no load meets a first start. The runner
        // may load the program from a shadow copy: its picture goes beside it, as the build puts it.
        public ProgramTests()
        {
            BackInfo.ValoresFabrica(); BackInfo.SaveToRegistry();
            // File.Copy throws if the target already exists, so the copy runs only when the
            // picture is not yet beside the program's assembly.
            string to = Path.Combine(Path.GetDirectoryName(typeof(Cliente).Assembly.Location), "FalseMessage.txt");
            if (!File.Exists(to)) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FalseMessage.txt"), to);
        }

        // Presses a key from the message loop, so a step that opens a dialog returns at once.
        static void Press(Form f, string key) { Ui.Press(Ui.Field<Control>(f, key)); }
        static TeclaConfIbTd Key(Form f, string key) { return Ui.Field<TeclaConfIbTd>(f, key); }
        /// <summary>
        /// The value goes in through ToString, the same culture formatting the assertions use, and
        /// then OK is clicked.
        /// </summary>
        static void Enter(object value) { Ui.Then<CEnterValue>(d => { d.TextIn.Text = value.ToString(); Ui.Click(d.btnOk); }); }
        // Answers the next message with its first key (OK, or Si) and keeps "title/text".
        static void Message(Action<string> seen) { Ui.Then<CMensajeOK>(m => { seen(m.Text + "/" + m.TextIn.Text); Ui.Click(m.btnOk); }); }
        /// <summary>
        /// Factory values are applied before the registry is read, so a key missing from the
        /// registry reads as its factory value, not as whatever this test left in memory.
        /// </summary>
        static void Reload() { BackInfo.ValoresFabrica(); BackInfo.GetInfoFromRegistry(); }

        // A new folder; with a name, an executable script of that name that leaves "ran" beside it.
        static string Folder(string exe)
        {
            string d = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            if (exe != null)
            {
                File.WriteAllText(Path.Combine(d, exe), "#!/bin/sh\ntouch '" + d + "/ran'\n");
                // WaitForExit makes sure the execute bit is set before any test starts the script.
                Process.Start("chmod", "+x " + Path.Combine(d, exe)).WaitForExit();
            }
            return d;
        }

        static bool Ran(string d)
        {
            // Polls at most 100 times, 50 ms apart (about 5 s), since the started program runs
            // apart from the test.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(d, "ran")); i++) System.Threading.Thread.Sleep(50);
            return File.Exists(Path.Combine(d, "ran"));
        }

        [Fact]
        public void MenuShowsSettingsAndVersionAndBackSavesWhatItsKeysChanged()
        {
            // These stored values should show when the menu opens: width 12.5 and ModoTrabajoBarra
            // off, which tTrabajarAccion later turns on.
            BackInfo.AnchoLabor = 12.5; BackInfo.ModoTrabajoBarra = false; BackInfo.SaveToRegistry();
            string width = null, version = null, lang = null, edited = null, page = null;
            bool picture = false, shown = false, hidden = false;
            var menu = new Cliente("9.8.7");
            Ui.Then<Cliente>(f =>
            {
                width = Key(f, "tAnchoLabor").Dato; version = Key(f, "vAplicaVersion").Dato; lang = Key(f, "tInformacion").Dato;
                picture = Ui.Field<PictureBox>(f, "pFalseMessage").Image != null;
                // Press opens the width editor, and the Enter(7.5) queued next answers it.
                Press(f, "tAnchoLabor");
            });
            Enter(7.5);
            Ui.Then<Cliente>(f =>
            {
                edited = Key(f, "tAnchoLabor").Dato;
                Ui.Click(Ui.Field<Control>(f, "tTrabajarAccion"));
                PictureBox p = Ui.Field<PictureBox>(f, "pFalseMessage");
                // Clicking the version shows the picture, and clicking the picture hides it again.
                Ui.Click(Key(f, "vAplicaVersion")); shown = p.Visible;
                Ui.Click(p); hidden = !p.Visible;
                // One click moves the language from Castellano to Portugues, stored as Idioma 1.
                Ui.Click(Key(f, "tInformacion")); lang += "," + Key(f, "tInformacion").Dato;
                // bverSite changes the form text to 2/2, stored as ProInsPage 1.
                Ui.Click(Ui.Field<Control>(f, "bverSite")); page = f.Text;
                Press(f, "tHoraAjusteGPS");
            });
            Enter(2);
            Ui.Then<Cliente>(f => Press(f, "tHoraAjusteDevice"));
            Enter(4);
            // bAtras closes the menu; the reload below shows it saved the width, mode, language,
            // page and both hour settings.
            Ui.Then<Cliente>(f => Ui.Click(Ui.Field<Control>(f, "bAtras")));
            menu.ShowDialog();
            Assert.True(Ui.Done);
            Assert.Equal(12.5.ToString("0.0"), width);
            Assert.Equal("9.8.7", version);
            Assert.True(picture);
            Assert.Equal(7.5.ToString("0.0"), edited);
            Assert.True(shown && hidden);
            Assert.Equal("Castellano,Portugues", lang);
            Assert.Equal("2/2", page);
            Reload();
            Assert.Equal(7.5, BackInfo.AnchoLabor);
            Assert.True(BackInfo.ModoTrabajoBarra);
            Assert.Equal(1, BackInfo.Idioma);
            Assert.Equal(2, BackInfo.HoraAjusteGPS);
            Assert.Equal(4, BackInfo.HoraAjusteDevice);
            Assert.Equal(1, BackInfo.ProInsPage);
        }

        [Fact]
        public void WidthIsTheSumOfTheSectionsEditedInTheSprayBoomDialog()
        {
            // Only the first SectionsCount lengths count: 3 + 4.5 = 7.5 is shown, and the third
            // length of 1 is left out.
            BackInfo.SectionsToUse = true; BackInfo.SectionsCount = 2;
            BackInfo.SectionsLength[0] = 3; BackInfo.SectionsLength[1] = 4.5f; BackInfo.SectionsLength[2] = 1;
            BackInfo.ModoTrabajoBarra = false; BackInfo.SaveToRegistry();
            string sum = null, percent = null, refused = null, sumAfter = null;
            int shown = 0, shownAfter = 0;
            // Counts the width keys the sections dialog shows, one for each section in use.
            Func<Form, int> visibles = f => Ui.Field<TeclaConfIbTd[]>(f, "tAncho").Count(t => t.Visible);
            var menu = new Cliente("1");
            Ui.Then<Cliente>(f =>
            {
                sum = Key(f, "tAnchoLabor").Dato;
                Ui.Click(Key(f, "tAnchoLabor"));   // no editor: the width comes from the sections
                Ui.Click(Ui.Field<Control>(f, "tTrabajarAccion"));   // kept though the dialog rereads the registry
                Press(f, "tBarraPulverizadora");
            });
            // The overlap percentage first reads 30.00 and is then edited to 12.5.
            Ui.Then<BarraPulverizadora>(f => { percent = Key(f, "teclaConf_Pocentage").Dato; Press(f, "teclaConf_Pocentage"); });
            Enter(12.5);
            Ui.Then<BarraPulverizadora>(f => Press(f, "teclaConf_Ancho"));
            Ui.Then<LoadWidthSections>(f => { shown = visibles(f); Press(f, "tCantidad"); });
            // Eight sections are refused with the message kept in refused; three are accepted
            // afterwards.
            Enter(8);
            Message(s => refused = s);
            Ui.Then<LoadWidthSections>(f => Press(f, "tCantidad"));
            Enter(3);
            // The third section is set to 2, so the sum becomes 3 + 4.5 + 2 = 9.5.
            Ui.Then<LoadWidthSections>(f => { shownAfter = visibles(f); Ui.Press(Ui.Field<TeclaConfIbTd[]>(f, "tAncho")[2]); });
            Enter(2);
            Ui.Then<LoadWidthSections>(f => Ui.Click(Ui.Field<Control>(f, "tAtras")));
            // TeclaABorrar leaves the boom dialog for the menu, whose width key then shows the new
            // sum.
            Ui.Then<BarraPulverizadora>(f => Ui.Click(Ui.Field<Control>(f, "TeclaABorrar")));
            Ui.Then<Cliente>(f => { sumAfter = Key(f, "tAnchoLabor").Dato; Ui.Click(Ui.Field<Control>(f, "bAtras")); });
            menu.ShowDialog();
            Assert.True(Ui.Done);
            Assert.Equal(7.5.ToString("0.0"), sum);
            Assert.Equal(30f.ToString("F2"), percent);
            Assert.Equal(2, shown);
            Assert.Equal("75/7", refused);
            Assert.Equal(3, shownAfter);
            Assert.Equal(9.5.ToString("0.0"), sumAfter);
            Reload();
            Assert.Equal(12.5f, BackInfo.SectionsOverPorcent);
            Assert.Equal(3, BackInfo.SectionsCount);
            Assert.Equal(2f, BackInfo.SectionsLength[2]);
            Assert.True(BackInfo.ModoTrabajoBarra);
        }

        [Fact]
        public void GuidancePatternAndAntennaOffsetsAreKept()
        {
            var menu = new Cliente("1");
            Ui.Then<Cliente>(f => Press(f, "tModoOrientacion"));
            // BigEdit picks the pattern that is stored as TypeCuves.Draft.
            Ui.Then<ModoOrientacion>(f => Ui.Click(Key(f, "BigEdit")));
            Ui.Then<Cliente>(f => Press(f, "tOffsetAntena"));
            Ui.Then<OffsetAntenna>(f => Press(f, "OffsetAntenaXTecla"));
            Enter(1.25);
            Ui.Then<OffsetAntenna>(f => Press(f, "OffsetAntenaYTecla"));
            Enter(-0.5);
            // AceptarTecla keeps both offsets; the reload shows 1.25 and -0.5 stored.
            Ui.Then<OffsetAntenna>(f => Ui.Click(Ui.Field<Control>(f, "AceptarTecla")));
            Ui.Then<Cliente>(f => Ui.Click(Ui.Field<Control>(f, "bAtras")));
            menu.ShowDialog();
            Assert.True(Ui.Done);
            Reload();
            Assert.Equal(TypesPoint.TypeCuves.Draft, BackInfo.TypeOfGuie);
            Assert.Equal(1.25, BackInfo.OffsetAntenaX);
            Assert.Equal(-0.5, BackInfo.OffsetAntenaY);
        }

        [Fact]
        public void ToolsKeysStartTheirProgramOrSaySoWhenMissing()
        {
            string d = Folder("ResetSettingsTool.exe"), missing = null;
            var tools = new PantallaTool(0);
            // PathExecutable is private, so reflection points it at the folder that holds only the
            // ResetSettingsTool.exe script.
            typeof(PantallaTool).GetField("PathExecutable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tools, d);
            // The option click and the RestartTool press lead to the script run that Ran checks
            // and to the message kept in missing.
            Ui.Then<PantallaTool>(f => { Ui.Click(Key(f, "ResetSettingToolOpcion")); Press(f, "RestartTool"); });
            Message(s => missing = s);
            Ui.Then<PantallaTool>(f => Ui.Click(Ui.Field<Control>(f, "AceptarNo")));
            tools.ShowDialog();
            Assert.True(Ui.Done);
            Assert.True(Ran(d));
            Assert.Equal("13/46", missing);
        }

        [Fact]
        public void PasswordsAreRefusedAndUpdaterAndGpsCarStartOrSayMissing()
        {
            string upd = Folder("ProgramInstallerFP.exe");
            // Both paths end in a slash. The updater folder holds the installer script, and the
            // DriveSD folder is left empty.
            BackInfo.PathRunApplication = upd + "/"; BackInfo.DriveSD = Folder(null) + "/"; BackInfo.SaveToRegistry();
            string fab = null, rev = null, gps = null;
            var menu = new Cliente("1");
            Ui.Then<Cliente>(f => Press(f, "tConfiguracionFab"));
            // 1234 is entered for both the factory and the resale password, and both give the same
            // PASSWORD_INVALIDO message.
            Enter(1234);
            Message(s => fab = s);
            Ui.Then<Cliente>(f => Press(f, "tClienteFab"));
            Enter(1234);
            Message(s => rev = s);
            Ui.Then<Cliente>(f => Press(f, "tGPSCar"));
            // The GPS car key shows two messages: the first is answered unread, and the second
            // reads GPSCAR/FALTA_UPDATE.
            Message(s => { });
            Message(s => gps = s);
            Ui.Then<Cliente>(f => Press(f, "tUpdateV1"));
            // The update key's message is answered; the installer script then runs, and
            // ToUpdateApplication is stored as true.
            Message(s => { });
            menu.ShowDialog();
            Assert.True(Ui.Done);
            Assert.Equal("PASSWORD_INVALIDO/PASSWORD_INVALIDO", fab);
            Assert.Equal(fab, rev);
            Assert.Equal("GPSCAR/FALTA_UPDATE", gps);
            Assert.True(Ran(upd));
            Reload();
            Assert.True(BackInfo.ToUpdateApplication);
        }

        [Fact]
        public void FactoryMenuKeysSetTheirValuesAndOpenPortAndColourDialogs()
        {
            string timer = null, speed = null, refused = null;
            var fab = new Fabricante();
            Ui.Then<Fabricante>(f => Press(f, "tConfigST1"));
            // 120 entered is shown as 100, and TimerBar reads 2 after the reload.
            Enter(120);
            Ui.Then<Fabricante>(f => { timer = Key(f, "tConfigST1").Dato; Press(f, "tconfigST4"); });
            // 20 entered is shown as 15, the stored SpeedAverageCount; 2.5 is then refused with a
            // message.
            Enter(20);
            Ui.Then<Fabricante>(f => { speed = Key(f, "tconfigST4").Dato; Press(f, "tconfigST4"); });
            Enter(2.5);
            Message(s => refused = s);
            Ui.Then<Fabricante>(f => Press(f, "tconfigST6"));
            Enter(0.5);
            Ui.Then<Fabricante>(f => Press(f, "t0"));
            // The port dialog's choice, COM3 at 9600, is stored as PortAntenaNumber and
            // PortAntenaSpeed.
            Ui.Then<_CPorts.PortFP>(p => { p.comboPort.SelectedItem = "COM3"; p.comboSpeed.SelectedItem = 9600; Ui.Click(p.btnOk); });
            Ui.Then<Fabricante>(f => Press(f, "t1"));
            // The second palette entry is stored as ColorNoZolapado 0-255-0.
            Ui.Then<_SelectColor.SelectColor>(c => { Ui.Click(c.Paleta[1]); Ui.Click(c.btnOk); });
            Ui.Then<Fabricante>(f => Ui.Click(Ui.Field<Control>(f, "Salir")));
            fab.ShowDialog();
            Assert.True(Ui.Done);
            Assert.Equal("100", timer);
            Assert.Equal("15", speed);
            Assert.Equal("75/7", refused);
            Reload();
            Assert.Equal(2, BackInfo.TimerBar);
            Assert.Equal(15, BackInfo.SpeedAverageCount);
            Assert.Equal(0.5f, BackInfo.FactorSolapamiento);
            Assert.Equal("COM3", BackInfo.PortAntenaNumber);
            Assert.Equal(9600, BackInfo.PortAntenaSpeed);
            Assert.Equal("0-255-0", BackInfo.ColorNoZolapado);
        }

        [Fact]
        public void ResaleMenuKeysAntennaAndReceiverDialogsAndFactoryReset()
        {
            // SIGMA08 is stored first so the resale menu's antenna dialog starts from it; once
            // that dialog is acknowledged, the extra port reads COM6 at 38400.
            BackInfo.TypeAntena = (int)TypesPoint.TypeAntennaFP.SIGMA08; BackInfo.SaveToRegistry();
            string portEx = null, extend = null, refused = null, reset = null, top = null;
            bool receiver = false;
            var rev = new Reventa("1");
            // The receiver's and the antenna's serial ports may not open here: their notices are closed.
            var notices = new Timer { Interval = 50 };
            // Every 50 ms, any visible MessageBoxForm or form titled 48 is closed so the dialogs
            // do not block; the timer is disposed once the menu returns.
            notices.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(m => m.Visible && (m.GetType().Name == "MessageBoxForm" || m.Text == "48")).ToList().ForEach(m => m.Close());
            notices.Start();
            Ui.Then<Reventa>(f => Press(f, "TeclaConf0"));
            Ui.Then<SelectAntenna.Form1>(a => Ui.Click(Ui.Field<Control>(a, "pictureBoxAck")));
            Ui.Then<Reventa>(f => { portEx = BackInfo.PortAntenaNumberEx + BackInfo.PortAntenaSpeedEx; Press(f, "TeclaConf6"); });
            // 500 is entered and shown as 500; 18.5 on TeclaConf4 is refused with a message.
            Enter(500);
            Ui.Then<Reventa>(f => { extend = Key(f, "TeclaConf6").Dato; Press(f, "TeclaConf4"); });
            Enter(18.5);
            Message(s => refused = s);
            Ui.Then<Reventa>(f => Press(f, "TeclaConf3"));
            Message(s => { });
            // After TeclaConf3 and its message, TeclaConf6 reads 1200.
            Ui.Then<Reventa>(f => { reset = Key(f, "TeclaConf6").Dato; Press(f, "TeclaConf4"); });
            // The LED range confirmed as shown is taken, with no "wrong number" message on top.
            Ui.Then<CEnterValue>(d => Ui.Click(d.btnOk));
            // Whichever form comes next is recorded. A CMensajeOK is answered so the run can go
            // on, but only Reventa passes the check.
            Ui.Then<Form>(f => { top = f.GetType().Name; if (f is CMensajeOK) Ui.Click(((CMensajeOK)f).btnOk); });
            Ui.Then<Reventa>(f => Press(f, "TeclaConf4"));
            // 25 is entered and read back as iCmPorLedF after the reload.
            Enter(25);
            // The receiver dialog rereads the registry: the LED range edited here must be saved first.
            Ui.Then<Reventa>(f => Press(f, "TeclaConf8"));
            // The receiver dialog is only opened and closed; receiver records that it appeared.
            Ui.Then<_UbloxConf.UbloxConf>(u => { receiver = true; Ui.Click(Ui.Field<Control>(u, "button1")); });
            // BotonSinCable closes the resale menu so that ShowDialog returns.
            Ui.Then<Reventa>(f => Ui.Click(Ui.Field<Control>(f, "BotonSinCable")));
            rev.ShowDialog();
            notices.Dispose();
            Assert.True(Ui.Done);
            Assert.True(receiver);
            Assert.Equal("COM6:38400", portEx);
            Assert.Equal("500", extend);
            Assert.Equal("75/7", refused);
            Assert.Equal("1200", reset);
            Assert.Equal("Reventa", top);
            Reload();
            Assert.Equal(25, BackInfo.iCmPorLedF);
        }
    }
}
