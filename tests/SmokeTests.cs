using System.Windows.Forms;
using Xunit;
namespace Tests
{
    public class SmokeTests
    {
        [Fact]
        public void PanelBuilds()
        {
            var p = new _PanelCorteVirtual.PanelCorteVirtual();
            var h = new _AreaPerimetral.HectareasPerimetrales();
            Assert.NotNull(p); Assert.NotNull(h);
        }
    }
}
