using System.Windows.Forms;
using CMensajesFP;
using Xunit;

namespace Tests
{
    public class MensajeTests
    {
        [Fact]
        public void KeyboardBuildsDeletesClearsAndConfirmsOnlyText()
        {
            // The keys' Tags are hidden strings (the stand-in gives their ids' decimal text).
            string a = null, b = null, built = null, deleted = null, cleared = null;
            var k = new CCargarText("Nombre", string.Empty);
            Ui.Then<CCargarText>(f =>
            {
                PictureBox k1 = Ui.Field<PictureBox>(f, "picRow1Key1"), k2 = Ui.Field<PictureBox>(f, "picRow4Key10");
                a = (string)k1.Tag; b = (string)k2.Tag;
                Ui.Click(k1); Ui.Click(k2); built = f.TextIn.Text;
                Ui.Click(Ui.Field<PictureBox>(f, "picReturn")); deleted = f.TextIn.Text;
                Ui.Click(Ui.Field<PictureBox>(f, "picClean")); cleared = f.TextIn.Text;
                Ui.Click(Ui.Field<PictureBox>(f, "picOk"));
            });
            k.ShowDialog();
            Assert.True(Ui.Done);
            Assert.Equal(a + b, built);
            Assert.Equal((a + b).Substring(0, (a + b).Length - 1), deleted);
            Assert.Equal(string.Empty, cleared);
            Assert.False(k.Resu);

            k = new CCargarText("Nombre", string.Empty);
            Ui.Then<CCargarText>(f => { Ui.Click(Ui.Field<PictureBox>(f, "picRow1Key1")); Ui.Click(Ui.Field<PictureBox>(f, "picOk")); });
            k.ShowDialog();
            Assert.True(k.Resu);
            Assert.Equal(a, k.TextIn.Text);
        }

        [Fact]
        public void EnterValueReturnsTypedNumber()
        {
            var d = new CEnterValue("Introduce un valor", "1");
            Ui.Then<CEnterValue>(f => { f.TextIn.Text = "2.5"; Ui.Click(f.btnOk); });
            d.ShowDialog();
            Assert.True(Ui.Done);
            Assert.True(d.Resu);
            Assert.Equal("2.5", d.ResuValue);
        }

        [Fact]
        public void EnterValueCancelGivesNoResult()
        {
            var d = new CEnterValue("Introduce un valor", "1");
            Ui.Then<CEnterValue>(f => { f.TextIn.Text = "2.5"; Ui.Click(f.btnCancel); });
            d.ShowDialog();
            Assert.True(Ui.Done);
            Assert.False(d.Resu);
        }

        [Fact]
        public void PasswordEntryIsRefused()
        {
            var d = new CEnterValue("Password", "Ingrese el password de FABRICANTE");
            d.PasswordEnabled = true;
            Ui.Then<CEnterValue>(f => { f.TextIn.Text = "1234"; Ui.Click(f.btnOk); });
            d.ShowDialog();
            Assert.True(Ui.Done);
            Assert.False(d.Resu);
        }

        [Fact]
        public void MostrarSiNoReturnsKeyPressed()
        {
            var m = new Mensaje();
            Ui.Then<CMensajeOK>(f => Ui.Click(f.btnOk));
            Assert.True(m.MostrarSiNo(0, 50, 51));
            Ui.Then<CMensajeOK>(f => Ui.Click((Button)f.CancelButton));
            Assert.False(m.MostrarSiNo(0, Mensaje.Tipos.TIPO.GPSCAR, Mensaje.Mensajes.MENSAJE.GPSCAR_INICIAR));
            Assert.True(Ui.Done);
        }
    }
}
