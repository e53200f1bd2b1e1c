using System.Drawing;
using _AreaPerimetral;
using TypesPoint;
using Xunit;

namespace Tests
{
    public class AreaPerimetralTests
    {
        [Fact]
        public void RoundARectangleGivesHectaresAndDistance()
        {
            var a = new HectareasPerimetrales();
            foreach (var p in new[] { new CPointF(0, 0), new CPointF(200, 0), new CPointF(200, 100),
                                      new CPointF(0, 100), new CPointF(0, 0), new CPointF(0, 0) })
                a.UpdateInfo(p, 0);
            // 200 m by 100 m is 2 ha, plus the strip of half the working width (10.25 m) along
            // the 600 m travelled: 6150 m², 0.615 ha. The last fix repeats the closing one, as a
            // stopped machine does.
            Assert.Equal(600, a.Distancia, 6);
            Assert.Equal(2.615, a.Hectareas, 6);
            // Shrunk to nothing, as when docked on a minimised form, and back; the path leaves the
            // marker in the middle eastwards, in the default line colour.
            a.Height = 0;
            a.Height = 150;
            Assert.Equal(Color.FromArgb(0x77, 0xE5, 0xB1).ToArgb(), Ui.Field<Bitmap>(a, "bmp1").GetPixel(a.Width / 2 + 30, a.Height / 2).ToArgb());
        }
    }
}
