using System;
using System.IO;
using _MapJob;
using CMensajesFP;
using TypesPoint;
using Xunit;

namespace Tests
{
    public class MapJobTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "mapjob" + Guid.NewGuid().ToString("N"));

        public void Dispose() { Directory.Delete(dir, true); }

        // What the host does before mapping: folder, job, width 10 m in two 5 m sections, and the
        // settings' first values for the spacing of the points.
        void Start(string name)
        {
            MapJob.PlayMapeo = false;
            MapJob.PathWorks = dir;
            Assert.True(MapJob.CreateNewWork(name, new CPointD(500000, 4000000)));
            MapJob.WidthWork = 10;
            MapJob.SectionsUpdateArrays(2, new float[] { 5, 5 });
            MapJob.DesDistanceRectToPoint = 0.7f;
            MapJob.DistanceMinimumTwoPoint = 1.6f;
            MapJob.DistanceMaximumTwoPoint = 20;
        }

        // Feeds positions every 2 m along y from x0 to x1.
        static void Run(float x0, float x1, float y = 0)
        {
            for (float x = x0; x <= x1; x += 2) MapJob.PointCurrentRelative = new CPointF(x, y);
        }

        // Two passes of 100 m, mapping stopped between them: each adds 100 m x 10 m in one strip.
        // A third of 90 m ends on an accepted point and adds 90 m x 10 m.
        [Fact]
        public void StraightRunAddsLengthTimesWidth()
        {
            Start("a");
            MapJob.PlayMapeo = true;
            Run(0, 100);
            MapJob.PlayMapeo = false;
            float h1 = MapJob.Hectareas;
            Assert.Equal(100f * 10 / 10000, h1, 5);
            MapJob.PlayMapeo = true;
            Run(0, 100, 20);
            MapJob.PlayMapeo = false;
            Assert.Equal(100f * 10 / 10000, MapJob.Hectareas - h1, 5);
            Assert.Equal(2, MapJob.DiscrPolygonAll);
            float h2 = MapJob.Hectareas;
            MapJob.PlayMapeo = true;
            Run(0, 90, 40);
            MapJob.PlayMapeo = false;
            Assert.Equal(90f * 10 / 10000, MapJob.Hectareas - h2, 5);
        }

        // 98 passes of 100 points each, then a longer one: it stops at the capacity flag and is
        // still stored within the arrays.
        [Fact]
        public void LongWorkStopsAtCapacity()
        {
            Start("g");
            MapJob.DistanceMaximumTwoPoint = 1;
            for (int i = 0; i < 98; i++) { MapJob.PlayMapeo = true; Run(0, 98, 20 * i); MapJob.PlayMapeo = false; }
            Assert.False(MapJob.LimitCapacityReached);
            MapJob.PlayMapeo = true;
            Run(0, 398, 20 * 98);
            MapJob.PlayMapeo = false;
            Assert.True(MapJob.LimitCapacityReached);
            Assert.Equal(99, MapJob.DiscrPolygonAll);
        }

        // Closing while mapping stores the open strip. A save that fails keeps the map and says so.
        [Fact]
        public void CloseMapSavesTheOpenStrip()
        {
            Start("f");
            MapJob.PlayMapeo = true;
            Run(0, 40);
            using (new FileStream(Path.Combine(dir, "f.GUAx"), FileMode.Create, FileAccess.Write, FileShare.None))
                Assert.False(MapJob.CloseMap());
            Assert.Equal(1, MapJob.DiscrPolygonAll);
            Assert.True(MapJob.CloseMap());
            Assert.Equal(0, MapJob.DiscrPolygonAll);
            Assert.True(MapJob.LoadListsFromFileV1("f"));
            Assert.Equal(1, MapJob.DiscrPolygonAll);
        }

        // Version-0 save of a new work with three strips, then a fourth appended: each index entry
        // points at its record, whose length fits its points, and both headers give their length.
        [Fact]
        public void VersionZeroSaveIndexesItsRecords()
        {
            Start("h");
            for (int i = 0; i < 4; i++)
            {
                MapJob.PlayMapeo = true; Run(0, 40 + 20 * i, 20 * i); MapJob.PlayMapeo = false;
                if (i >= 2) MapJob.SaveListsToFileV0();
            }
            byte[] x = File.ReadAllBytes(Path.Combine(dir, "h.GUAx")), d = File.ReadAllBytes(Path.Combine(dir, "h.GUAd"));
            Assert.Equal(100 + 4 * 8, d.Length);
            Assert.Equal(x.Length / 2, Be(x, 24));
            Assert.Equal(d.Length / 2, Be(d, 24));
            int end = 100;
            for (int i = 0; i < 4; i++)
            {
                int at = Be(d, 100 + 8 * i) * 2, words = Be(d, 104 + 8 * i);
                Assert.Equal(end, at);
                Assert.Equal(i + 1, Be(x, at));
                Assert.Equal(words, Be(x, at + 4));
                end = at + 8 + words * 2;
                Assert.Equal(end, at + 56 + 16 * BitConverter.ToInt32(x, at + 48));
            }
            Assert.Equal(x.Length, end);
        }

        static int Be(byte[] b, int o) { return b[o] << 24 | b[o + 1] << 16 | b[o + 2] << 8 | b[o + 3]; }

        [Fact]
        public void SecondPassFindsGroundWorked()
        {
            Start("b");
            MapJob.PlayMapeo = true;
            Run(0, 50);
            Assert.Equal(new[] { true, true }, MapJob.GetSectionsActiveV0());
            Run(52, 100);
            MapJob.PlayMapeo = false;
            MapJob.PlayMapeo = true;
            Run(0, 50);
            Assert.Equal(new[] { false, false }, MapJob.GetSectionsActiveV0());
            MapJob.PlayMapeo = false;
        }

        [Fact]
        public void SavedWorkLoadsBack()
        {
            Start("c");
            MapJob.MainFileHeader.TypeGuie = 3;
            MapJob.PlayMapeo = true; Run(0, 40); MapJob.PlayMapeo = false;
            MapJob.PlayMapeo = true; Run(0, 20, 20); MapJob.PlayMapeo = false;
            MapJob.SaveListsToFileV1(true);
            string x = Path.Combine(dir, "c.GUAx"), d = Path.Combine(dir, "c.GUAd");
            byte[] gx = File.ReadAllBytes(x), gd = File.ReadAllBytes(d);
            int points = MapJob.CountPointMap();

            MapJob.ClearAllLists();
            MapJob.MainFileHeader = new CMainFileHeader();
            MapJob.PointReference = new CPointD(0, 0);
            Assert.True(MapJob.LoadListsFromFileV1("c"));
            Assert.Equal(2, MapJob.DiscrPolygonAll);
            Assert.Equal(points, MapJob.CountPointMap());
            Assert.Equal(3, MapJob.MainFileHeader.TypeGuie);
            Assert.Equal(500000, MapJob.PointReference.X);
            // Written back from what was loaded, both files come out byte for byte the same.
            MapJob.SaveListsToFileV1(false);
            Assert.Equal(gx, File.ReadAllBytes(x));
            Assert.Equal(gd, File.ReadAllBytes(d));
        }

        [Fact]
        public void NewWorkOnExistingNameIsRefused()
        {
            Start("d");
            MapJob.SaveListsToFileV1(true);
            Ui.Then<CMensajeOK>(f => Ui.Click(f.btnOk));
            Assert.False(MapJob.CreateNewWork("d", new CPointD(0, 0)));
            Assert.True(Ui.Done);
        }

        [Fact]
        public void DeleteFilesRemovesTheJobsFiles()
        {
            Start("e");
            MapJob.SaveListsToFileV1(true);
            Assert.True(File.Exists(Path.Combine(dir, "e.GUAx")));
            MapJob.DeleteFiles();
            Assert.Empty(Directory.GetFiles(dir));
        }
    }
}
