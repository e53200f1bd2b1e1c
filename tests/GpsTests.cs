/*
 * Feeds NMEA sentences to the static Gps parser and checks the speed, course, edge flags and
 * satellite count it keeps. Because every field is static, the constructor gives each test the
 * same start: one reading per average, a stopped receiver from a VTG with zero speeds, and both
 * edge flags cleared. Average counts are set before the sentences they should apply to.
 */
using Xunit;
using G = Gps.Gps;

namespace Tests
{
    public class GpsTests
    {
        public GpsTests()
        {
            // One reading per average, as the host sets them, and a stopped receiver to start from.
            G.SpeedAverageCount = 1;
            G.GradesAverageCount = 1;
            G.ProcessMsnVTG("$GPVTG,,T,,M,0.0,N,0.0,K");
            G.SpeedEdgeRising = false;
            G.SpeedEdgeFalling = false;
        }

        [Fact]
        public void VtgSetsSpeedAndCourse()
        {
            // Speed comes from the km/h field (10.2) and course from the true field (54.7); moving
            // up from a stop raises SpeedEdgeRising.
            G.ProcessMsnVTG("$GPVTG,054.7,T,034.4,M,005.5,N,010.2,K*48");
            Assert.Equal(10.2f, G.Speed, 3);
            Assert.Equal(54.7, G.Grados, 3);
            Assert.True(G.SpeedEdgeRising);
        }

        [Fact]
        public void SpeedAtThresholdStopsAndKeepsCourse()
        {
            G.ProcessMsnVTG("$GPVTG,054.7,T,034.4,M,005.5,N,010.2,K");
            G.SpeedEdgeRising = false;

            // 1.0 km/h counts as stopped: speed reads 0, the falling edge is set, and the last
            // moving course of 54.7 is kept instead of 200.
            G.ProcessMsnVTG("$GPVTG,200.0,T,180.0,M,0.5,N,1.0,K");
            Assert.True(G.SpeedEdgeFalling);
            Assert.Equal(0f, G.Speed);
            Assert.Equal(54.7, G.Grados, 3);

            // 1.1 km/h, just above, counts as moving again and takes its own course.
            G.ProcessMsnVTG("$GPVTG,090.0,T,070.0,M,0.6,N,1.1,K");
            Assert.True(G.SpeedEdgeRising);
            Assert.Equal(1.1f, G.Speed, 3);
            Assert.Equal(90.0, G.Grados, 3);
        }

        /// <summary>Headings averaged over a window that crosses north take the shorter way round.</summary>
        [Fact]
        public void CourseAverageAcrossNorth()
        {
            G.ProcessMsnVTG("$GPVTG,200.0,T,,M,5.4,N,10.0,K");
            G.GradesAverageCount = 2;
            // Worked: 200 and 10 are 170 apart across north, so the mean is 200 + 85 = 285, not
            // 105.
            G.ProcessMsnVTG("$GPVTG,010.0,T,,M,5.4,N,10.0,K");
            Assert.Equal(285.0, G.Grados, 3);

            G.GradesAverageCount = 1;
            G.ProcessMsnVTG("$GPVTG,330.0,T,,M,5.4,N,10.0,K");
            G.GradesAverageCount = 3;
            G.ProcessMsnVTG("$GPVTG,030.0,T,,M,5.4,N,10.0,K");
            // Taking 330 as -30, the three readings average (-30 + 30 + 90) / 3 = 30.
            G.ProcessMsnVTG("$GPVTG,090.0,T,,M,5.4,N,10.0,K");
            Assert.Equal(30.0, G.Grados, 3);
        }

        [Fact]
        public void GgaSetsSatellitesInUse()
        {
            G.ProcessMsnGGA("$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47");
            // The count is kept as text, leading zero included.
            Assert.Equal("08", G.NumberOfGpsUsed);
        }

        [Fact]
        public void DistanceOfOneDegreeOnTheEquator()
        {
            // One degree of arc is 69.09 miles, 111.19 km (69.09 x 1.6093).
            Assert.Equal(111.18654, (double)G.DistanceBetween(0f, 0f, 0f, 1f), 3);
        }
    }
}
