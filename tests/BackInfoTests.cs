using System;
using System.Linq;
using System.Windows.Forms;
using BackInfoV10;
using CMensajesFP;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    // The registry is the run's own: the test command sets MONO_REGISTRY_PATH, which Mono reads once per process.
    public class BackInfoTests
    {
        // Runs a load or save and closes every CMensajeOK it shows, so a failing path counts instead of hanging.
        static int Mensajes(Action a)
        {
            int n = 0;
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) => { foreach (var f in Application.OpenForms.OfType<CMensajeOK>().Where(x => x.Visible).ToList()) { n++; f.Close(); } };
            t.Start();
            a();
            t.Dispose();
            return n;
        }

        // The program loads before it saves (DSK has no value before); with no key yet this is a first start.
        public BackInfoTests()
        {
            Mensajes(BackInfo.GetInfoFromRegistry);
        }

        [Fact]
        public void SaveThenLoadKeepsEachKindOfSetting()
        {
            BackInfo.iCmPorLedF = 18;
            BackInfo.GrillaVisible = true;
            BackInfo.PortAntenaNumber = "COM7";
            BackInfo.GuiaLineaColorLinea = "10-20-30";
            BackInfo.SectionsLength[6] = 2.5f;
            BackInfo.RangAplication0[3] = 1.5;
            Assert.Equal(0, Mensajes(BackInfo.SaveToRegistry));
            BackInfo.iCmPorLedF = 30; BackInfo.GrillaVisible = false; BackInfo.PortAntenaNumber = "COM1";
            BackInfo.GuiaLineaColorLinea = "255-0-0"; BackInfo.SectionsLength[6] = 0; BackInfo.RangAplication0[3] = 0;
            Assert.Equal(0, Mensajes(BackInfo.GetInfoFromRegistry));
            Assert.Equal(18, BackInfo.iCmPorLedF);
            Assert.True(BackInfo.GrillaVisible);
            Assert.Equal("COM7", BackInfo.PortAntenaNumber);
            Assert.Equal("10-20-30", BackInfo.GuiaLineaColorLinea);
            Assert.Equal(2.5f, BackInfo.SectionsLength[6]);
            Assert.Equal(1.5, BackInfo.RangAplication0[3]);
        }

        [Fact]
        public void FirstStartStoresFactoryValues()
        {
            Registry.Users.DeleteSubKeyTree("SOFTWARE\\TorvoNix\\RenvaVioNew", false);
            BackInfo.PathRunApplication = null;   // as in a new process: no load has set it yet
            BackInfo.Zoom = 5;
            Assert.Equal(1, Mensajes(BackInfo.GetInfoFromRegistry));
            BackInfo.Zoom = 5;
            BackInfo.GuiaHeadColorLinea = "1-2-3";
            Assert.Equal(0, Mensajes(BackInfo.GetInfoFromRegistry));
            Assert.Equal(650, BackInfo.Zoom);
            Assert.Equal("255-30-35", BackInfo.GuiaHeadColorLinea);
        }

        [Fact]
        public void GuieModoIsLoadedUnderItsOwnName()
        {
            BackInfo.GuieModoA = true; BackInfo.GuieModoB = false;
            BackInfo.GuieCorrectionA = false; BackInfo.GuieCorrectionB = true;
            Assert.Equal(0, Mensajes(BackInfo.SaveToRegistry));
            Assert.Equal(0, Mensajes(BackInfo.GetInfoFromRegistry));
            Assert.True(BackInfo.GuieModoA);
            Assert.False(BackInfo.GuieModoB);
        }
    }
}
