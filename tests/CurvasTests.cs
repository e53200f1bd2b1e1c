/*
 * Exercises the static CurvaClass guidance state by recording jobs and then querying the passes it
 * builds. Each test first calls NewJob, which points PathWorks at a fresh temporary folder and
 * starts a work there, so files and state from one test do not feed the next. Width and thresholds
 * are set before the begin point. Recording runs in a fixed order: ProcessTypePoint with a begin
 * type, a series of PointCurrentRelative positions, then ProcessTypePoint with the matching end
 * type. The tests then move PointCurrentRelative and read the After, Current and Before passes,
 * the segment checks, the saved files or the headland totals.
 */
using System.Collections.Generic;
using System.IO;
using _Curvas;
using TypesPoint;
using Xunit;

namespace Tests
{
    /// <summary>CurvaClass is static: each test starts its own job in a new temp folder.</summary>
    public class CurvasTests
    {
        /// <summary>
        /// Shorthand so the driven paths read as plain coordinate pairs.
        /// </summary>
        static CPointF P(float x, float y) { return new CPointF(x, y); }

        static string NewJob(string name)
        {
            // A random file name used as a folder name gives each job a folder that no other test
            // shares.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // PathWorks has to be set before CreateNewWork, because the job's files go under it;
            // LoadListsFromFile later finds saved jobs there by name alone.
            CurvaClass.PathWorks = dir;
            CurvaClass.CreateNewWork(name);
            // Returned without an extension so callers can append .jkl, .lhl and the rest to reach
            // each file.
            return Path.Combine(dir, name);
        }

        static void Drive(params float[] xy)
        {
            // The array is read as x,y pairs, so an odd count would index past its end; each
            // assignment is one position report taken while a begin point is open.
            for (int i = 0; i < xy.Length; i += 2)
                CurvaClass.PointCurrentRelative = P(xy[i], xy[i + 1]);
        }

        /// <summary>AB line northward from (0,0) to (0,100), 10 m wide; its ends extend 50 m.</summary>
        static string RecordAbLine()
        {
            string job = NewJob("ab");
            // The width is set before LineBegin so the parallel passes come out 10 m apart.
            CurvaClass.AnchoLabor = 10;
            CurvaClass.ProcessTypePoint(P(0, 0), TypePointCuves.LineBegin, TypeReferToGenerateCurve.Center);
            Drive(0, 50, 0, 100);
            // With the end at y 100, the extension puts A at y -50 and B at y 150.
            CurvaClass.ProcessTypePoint(P(0, 100), TypePointCuves.LineEnd, TypeReferToGenerateCurve.Center);
            return job;
        }

        /// <summary>Curve north 20 m then west 20 m, driven in 5 m steps.</summary>
        static string RecordCurve(TypeCuves modo = TypeCuves.Curve)
        {
            string job = NewJob("curve");
            // ModoGuia is static, so a caller can pass on the mode left by an earlier job instead
            // of the Curve default.
            CurvaClass.ModoGuia = modo;
            CurvaClass.AnchoLabor = 10;
            CurvaClass.ControlDoubleB = 0;
            // The thresholds go in before CurveBegin. With a 2 m minimum below the 5 m steps,
            // every position is a candidate, and the straight runs between them collapse to their
            // ends.
            CurvaClass.UmbralCurveDistanceToPointMax = 100;
            CurvaClass.UmbralCurveDistanceToPointMin = 2;
            CurvaClass.UmbralCurveDistanceToRect = 0.7;
            CurvaClass.UmbralCurveGradesToRect = 18;
            CurvaClass.ProcessTypePoint(P(0, 0), TypePointCuves.CurveBegin, TypeReferToGenerateCurve.Center);
            // Four steps north to (0,20), then four west to (-20,20).
            Drive(0, 5, 0, 10, 0, 15, 0, 20, -5, 20, -10, 20, -15, 20, -20, 20);
            CurvaClass.ProcessTypePoint(P(-20, 20), TypePointCuves.CurveEnd, TypeReferToGenerateCurve.Center);
            return job;
        }

        [Fact]
        public void AbLineGivesThreePassesOneWidthApartAndItsFiles()
        {
            string job = RecordAbLine();
            foreach (string ext in new[] { ".jkl", ".jil", ".lhl", ".ihi" })
                Assert.True(File.Exists(job + ext), ext);
            // A is the start (0,0) moved 50 m back along the line: 0 - 50 = -50.
            Assert.Equal(-50, CurvaClass.GetPointA().Y, 3);
            // At x 10 the position is one width east of the reference x 0: After (x 10) is 0 m
            // away, Current 10 m, Before (x -10) 20 m.
            CurvaClass.PointCurrentRelative = P(10, -50);
            Assert.Equal(0, CurvaClass.GetInfoGuieAfter().DistanceMin, 3);
            Assert.Equal(10, CurvaClass.GetInfoGuieCurrent().DistanceMin, 3);
            Assert.Equal(20, CurvaClass.GetInfoGuieBefore().DistanceMin, 3);
        }

        [Fact]
        public void SavedJobLoadsBackIntoAFreshState()
        {
            RecordAbLine();
            // Starting another work in the same folder clears the loaded line, while the ab files
            // stay on disk.
            CurvaClass.CreateNewWork("other");
            Assert.False(CurvaClass.IsLineABLoad());
            // Loading by name alone works because PathWorks still points at the folder
            // RecordAbLine used.
            Assert.True(CurvaClass.LoadListsFromFile("ab"));
            Assert.True(CurvaClass.IsLineABLoad());
            Assert.Equal(0, CurvaClass.GetPointA().X, 3);
            Assert.Equal(-50, CurvaClass.GetPointA().Y, 3);
            // B is the end at y 100 plus the 50 m extension.
            Assert.Equal(150, CurvaClass.GetPointB().Y, 3);
        }

        [Fact]
        public void CurveKeepsStartCornerAndEnd()
        {
            string job = RecordCurve();
            Assert.True(CurvaClass.IsLineCurveLoad());
            var vertices = new List<float>();
            // The .lhl file holds doubles back to back, two per vertex, so 6 values read means 3
            // kept vertices.
            using (var r = new BinaryReader(File.OpenRead(job + ".lhl")))
                while (r.BaseStream.Position < r.BaseStream.Length)
                    vertices.Add((float) r.ReadDouble());
            Assert.Equal(new float[] { 0, 0, 0, 20, -20, 20 }, vertices);
        }

        [Fact]
        public void CrossingToTheNextPassMakesItCurrent()
        {
            RecordAbLine();
            CurvaClass.ControlDoubleC = 0;
            CurvaClass.PointCurrentRelative = P(10, -50);
            CurvaClass.CheckChangeSegemntAndThreeParallel();
            // Standing on the After pass at x 10, the check moves to it: ParallelGuieAbsolute
            // becomes -1, and the new Current is the pass the position sits on, 0 m away.
            Assert.Equal(-1, CurvaClass.ParallelGuieAbsolute);
            Assert.Equal(0, CurvaClass.GetInfoGuieCurrent().DistanceMin, 3);
        }

        /// <summary>
        /// Near a Before pass that cleaning left with fewer points than Current, a second check
        /// at the same place must not flag a new segment (the Before branch compared Current's
        /// indices).
        /// </summary>
        [Fact]
        public void StayingOnBeforeDoesNotFlagTheSegmentAgain()
        {
            RecordCurve();
            CurvaClass.ControlDoubleC = 1000;
            // (-20,10) is 20 m west of the northward leg and 10 m south of the westward one.
            CurvaClass.PointCurrentRelative = P(-20, 10);
            CurvaClass.CheckChangeSegemntAndThreeParallel();
            Assert.Equal(1, CurvaClass.ParallelGuieAbsolute);
            // The flag is cleared by hand so the second check, made at the same spot, shows only
            // what that check itself sets.
            CurvaClass.NewChangeOfSegment = false;
            CurvaClass.CheckChangeSegemntAndThreeParallel();
            Assert.False(CurvaClass.NewChangeOfSegment);
        }

        /// <summary>Loading an AB line leaves the mode Lineal; a curve recorded next gets its own passes (5 m east of its corner is 5 m from Current).</summary>
        [Fact]
        public void CurveRecordedAfterAnAbLineBuildsItsPasses()
        {
            RecordAbLine();
            RecordCurve(CurvaClass.ModoGuia);
            CurvaClass.PointCurrentRelative = P(5, 20);
            Assert.Equal(5, CurvaClass.GetInfoGuieCurrent().DistanceMin, 3);
        }

        /// <summary>In curve-identity mode, back near the reference the passes are rebuilt by the same fixed shift.</summary>
        [Fact]
        public void CurveIdentityPassesKeepTheirShiftAfterAReturn()
        {
            RecordCurve(TypeCuves.CurveIden);
            CurvaClass.ControlDoubleC = 1000;
            // As GeometryGua's tests show, X takes the sine of a heading and Y the cosine, so
            // shifted lies 10 m (one AnchoLabor) from the corner (0,20) along heading r.
            double r = CurvaClass.GuieTrajectoryEndPerR;
            CPointF shifted = P((float) (10 * System.Math.Sin(r)), (float) (20 + 10 * System.Math.Cos(r)));
            CurvaClass.PointCurrentRelative = shifted;
            CurvaClass.CheckChangeSegemntAndThreeParallel();
            CurvaClass.PointCurrentRelative = P(0, 20);
            // Back on the reference at (0,20), CheckIfInCurveReference rebuilds the passes.
            CurvaClass.CheckIfInCurveReference();
            CurvaClass.PointCurrentRelative = shifted;
            // After still runs through shifted, 0 m away, so the rebuild kept the one-width shift.
            Assert.Equal(0, CurvaClass.GetInfoGuieAfter().DistanceMin, 3);
        }

        [Fact]
        public void CorrectCurveShiftsTheLine()
        {
            RecordAbLine();
            // A 2 m correction moves the line and its segment east: A.X and SegmentPointA.X go
            // from 0 to 2.
            CurvaClass.CorrectCurve(2);
            Assert.Equal(2, CurvaClass.GetPointA().X, 3);
            Assert.Equal(2, CurvaClass.SegmentPointA.X, 3);
            // After now lies at 2 + 10 = 12, so (12,-50) is on it.
            CurvaClass.PointCurrentRelative = P(12, -50);
            Assert.Equal(0, CurvaClass.GetInfoGuieAfter().DistanceMin, 3);
        }

        [Fact]
        public void HeadlandOfAHectareSquare()
        {
            NewJob("head");
            CurvaClass.UmbralHeadDistanceToPointMax = 500;
            CurvaClass.UmbralHeadDistanceToPointMin = 2;
            CurvaClass.UmbralHeadDistanceToRect = 0.7;
            CurvaClass.UmbralHeadGradesToRect = 18;
            CurvaClass.ProcessTypePoint(P(0, 0), TypePointCuves.HeadBegin, TypeReferToGenerateCurve.Center);
            // Eight 50 m steps round the 100 m square, back to the start, all below the 500 m
            // maximum.
            Drive(0, 50, 0, 100, 50, 100, 100, 100, 100, 50, 100, 0, 50, 0, 0, 0);
            CurvaClass.ProcessTypePoint(P(0, 0), TypePointCuves.HeadEnd, TypeReferToGenerateCurve.Center);
            // 100 m x 100 m = 10000 m², 1 hectare; the perimeter is 4 x 100 = 400 m.
            Assert.Equal(1, CurvaClass.Hectareas, 4);
            Assert.Equal(400, CurvaClass.Perimetro, 3);
            Assert.False(CurvaClass.IsProcessEntity);
            CurvaClass.ProcessTypePoint(P(0, 0), TypePointCuves.HeadBegin, TypeReferToGenerateCurve.Center);
            // A headland begun again and then cancelled also leaves no entity in progress.
            CurvaClass.CancelProcessLoadHead();
            Assert.False(CurvaClass.IsProcessEntity);
        }
    }
}
