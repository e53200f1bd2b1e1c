/*
 * Drives the CCargarText keyboard dialog through a Ui step run while ShowDialog is open. Two keys
 * build the text from their Tags, picReturn removes the last character, picClean empties the text
 * and picOk closes the dialog. Confirmed empty, Resu is false; a second dialog confirmed after one
 * key gives true with that key's text.
 */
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
                // The expected text is built from the keys' own Tags, so the test does not depend
                // on what they hold.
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
            // The text was cleared before OK, so the dialog reports no result.
            Assert.False(k.Resu);

            k = new CCargarText("Nombre", string.Empty);
            Ui.Then<CCargarText>(f => { Ui.Click(Ui.Field<PictureBox>(f, "picRow1Key1")); Ui.Click(Ui.Field<PictureBox>(f, "picOk")); });
            k.ShowDialog();
            Assert.True(k.Resu);
            Assert.Equal(a, k.TextIn.Text);
        }
    }
}
