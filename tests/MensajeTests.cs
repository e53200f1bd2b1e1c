using CMensajesFP;
using Xunit;

namespace Tests
{
    public class MensajeTests
    {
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
    }
}
