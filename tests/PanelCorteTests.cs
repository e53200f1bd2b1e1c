using System;
using System.Drawing;
using _PanelCorteVirtual;
using Xunit;

namespace Tests
{
    public class PanelCorteTests
    {
        [Fact]
        public void SectionsTakeStatesAndSitCentred()
        {
            var p = new PanelCorteVirtual();
            p.SectionCount = 4;
            p.UpdateSections(new[] { true, false, true, false });

            Assert.Equal(4, p.ListSections.Count);
            Assert.Equal(new[] { true, false, true, false }, p.ListSections.ConvertAll(s => s.Active).ToArray());
            // Width 800, 4 sections of 30 with gaps of 10: the row is 150 wide and starts at 325;
            // the top corners are inset 30% of 30 = 9.
            Assert.Equal(new[] { new Point(365, 34), new Point(374, 3), new Point(386, 3), new Point(395, 34) },
                p.ListSections[1].Puntos);
            Bitmap bmp = Ui.Field<Bitmap>(p, "_bmp");
            Assert.Equal(Color.Gray.ToArgb(), bmp.GetPixel(380, 32).ToArgb());
            Assert.Equal(Color.Green.ToArgb(), bmp.GetPixel(340, 32).ToArgb());
            // Shrunk to nothing, as when docked on a minimised form, and back: the old bitmap is released.
            p.Height = 0;
            p.Height = 37;
            Assert.Throws<ArgumentException>(() => bmp.Width);
            Assert.Equal(Color.Green.ToArgb(), Ui.Field<Bitmap>(p, "_bmp").GetPixel(340, 32).ToArgb());
        }

        [Fact]
        public void WrongLengthStatesAreIgnored()
        {
            var p = new PanelCorteVirtual();
            p.UpdateSections(new[] { false, false });
            Assert.All(p.ListSections, s => Assert.True(s.Active));
        }
    }
}
