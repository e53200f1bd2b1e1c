/*
 * Tests drive the job picker dialog from start to finish. Each test first writes two saved jobs
 * into a fresh temp folder through the static MapJob, CurvaClass and InfoExtra state. It then
 * queues Ui steps that select list items and press keys on the picker, its keyboard and its
 * message boxes. ShowDialog runs those steps inside the modal loop. After it returns, the test
 * checks the listed names, tile figures, result properties and files on disk. Dispose shuts OpenGl
 * down and deletes the folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _Curvas;
using _InfoExtraShp;
using _MapJob;
using _OpenGL;
using BackInfoV10;
using CMensajesFP;
using CSelectItem;
using TypesPoint;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The job picker on a temp folder holding two jobs, A and B, named after the first two keys
    /// of the keyboard so that typing them gives their names.
    /// </summary>
    public class SelectItemTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and never
        /// sees another test's jobs.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "select" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The names are the tags of the keyboard's first two keys, so typed text can be predicted
        /// as concatenations such as B + A.
        /// </summary>
        readonly string A = Key("picRow1Key1"), B = Key("picRow1Key2");

        static string Key(string name)
        {
            // A keyboard dialog is built only to read the tag and is disposed right away.
            using (var k = new CCargarText("", "")) return (string)Ui.Field<PictureBox>(k, name).Tag;
        }

        /// <summary>As the host leaves a job: a 100 m pass 10 m wide, a 1 ha headland, 0.5 ha worked in 2 h.</summary>
        void Job(string name)
        {
            // Recording is switched on only around the point loop below; every other step of the
            // job runs with it off.
            MapJob.PlayMapeo = false;
            MapJob.PathWorks = dir;
            MapJob.CreateNewWork(name, new CPointD(500000, 4000000));
            MapJob.WidthWork = 10;
            // Two 5 m sections add up to the 10 m WidthWork set just above.
            MapJob.SectionsUpdateArrays(2, new float[] { 5, 5 });
            MapJob.PlayMapeo = true;
            // Fifty-one points, y = 0, 2, …, 100, trace the 100 m pass.
            for (float y = 0; y <= 100; y += 2) MapJob.PointCurrentRelative = new CPointF(0, y);
            MapJob.PlayMapeo = false;
            MapJob.SaveListsToFileV1(true);
            CurvaClass.PathWorks = dir;
            CurvaClass.CreateNewWork(name);
            CurvaClass.UmbralHeadDistanceToPointMax = 500;
            CurvaClass.UmbralHeadDistanceToPointMin = 2;
            // The headland starts and ends at the origin and walks the corners of a 100 m square:
            // 100 × 100 m = 10,000 m², which is 1 ha.
            CurvaClass.ProcessTypePoint(new CPointF(0, 0), TypePointCuves.HeadBegin, TypeReferToGenerateCurve.Center);
            foreach (var p in new[] { new CPointF(0, 100), new CPointF(100, 100), new CPointF(100, 0), new CPointF(0, 0) })
                CurvaClass.PointCurrentRelative = p;
            CurvaClass.ProcessTypePoint(new CPointF(0, 0), TypePointCuves.HeadEnd, TypeReferToGenerateCurve.Center);
            // The lot figures are saved under the job name next to the map and curve files.
            var info = new InfoExtra(dir);
            info.Lote.Hectareas = 0.5;
            info.Lote.Tiempo = 2;
            info.SaveLote(name);
        }

        SelectItemFP Open()
        {
            // Both jobs are built before the picker, which reads the folder when it is
            // constructed.
            Job(A);
            Job(B);
            // A machine with its settings (a first start would stop on a message), and its guidance
            // lines elsewhere until the picker points them at its folder.
            BackInfo.ValoresFabrica();
            // The factory settings are saved first so the picker finds stored values.
            BackInfo.SaveToRegistry();
            CurvaClass.PathWorks = Path.GetTempPath();
            return new SelectItemFP(dir, ".lote", new Bitmap(50, 50), false);
        }

        public void Dispose()
        {
            // OpenGl is ended before the folder is deleted; the recursive delete also removes the
            // usb subfolder made by the copy test.
            OpenGl.Terminate();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// First throws if no item has that text, so a missing job fails the test inside its step.
        /// </summary>
        static void Select(SelectItemFP f, string name) { f.listView1.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true; }
        /// <summary>
        /// The names are sorted so that comparisons do not depend on the list's display order.
        /// </summary>
        static string[] Names(SelectItemFP f) { return f.listView1.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(s => s).ToArray(); }
        static string Tile(SelectItemFP f, string name) { return Ui.Field<_TeclaFP_B_V1.TeclaFPB>(f, name).UDato; }
        static Control Tecla(SelectItemFP f, string name) { return Ui.Field<Control>(f, name); }
        /// <summary>
        /// Queues an OK click on the next message box that opens.
        /// </summary>
        static void Yes() { Ui.Then<CMensajeOK>(m => Ui.Click(m.btnOk)); }

        [Fact]
        public void ListsTheJobsShowsTheSelectedOnesFiguresAndOpensIt()
        {
            var d = Open();
            string[] names = null, figures = null;
            Ui.Then<SelectItemFP>(f =>
            {
                names = Names(f);
                Select(f, B);
                // The tiles are read right after selecting B, so they must already show that job's
                // figures.
                figures = new[] { "_TecsHa", "_TecInfo", "_TecInfoTime", "_TecInfoPorc_Ideal", "_TecEx" }.Select(t => Tile(f, t)).ToArray();
                // Press, not Click, because this key opens a message box, and the later steps need
                // the timer to keep ticking.
                Ui.Press(Tecla(f, "_TecsOk"));
            });
            Yes();
            d.ShowDialog();
            // Done shows that every step ran, rather than the 20 s deadline clearing them.
            Assert.True(Ui.Done);
            Assert.Equal(new[] { A, B }.OrderBy(s => s), names);
            // The expected figures follow from the job: 1.0 ha of headland, 0.5 ha and 2 h as
            // saved, 0.5 / 1.0 × 100 = 50.0 and 0.5 / 2 = 0.25. F2 uses the current culture, as
            // the tiles do.
            Assert.Equal(new[] { 1.0, 0.5, 2.0, 50.0, 0.25 }.Select(x => x.ToString("F2")), figures);
            Assert.Equal(TypeKeyGestionMap.MAP, d.ResuKeyGestionMap);
            Assert.Equal(B, d.ItemSelected);
        }

        [Fact]
        public void NewRefusesAnExistingNameAndReturnsATypedOne()
        {
            var d = Open();
            string refused = null;
            Ui.Then<SelectItemFP>(f => Ui.Press(Tecla(f, "_TecsNew")));
            Yes();
            // Typing key 1 alone gives A, a name already taken, so a message box follows instead
            // of a result.
            Ui.Then<CCargarText>(k => { Ui.Click(Ui.Field<PictureBox>(k, "picRow1Key1")); Ui.Click(Ui.Field<PictureBox>(k, "picOk")); });
            Ui.Then<CMensajeOK>(m => { refused = m.TextIn.Text; Ui.Click(m.btnOk); });
            Ui.Then<SelectItemFP>(f => Ui.Press(Tecla(f, "_TecsNew")));
            Yes();
            // Key 2 then key 1 types B + A, a name not yet in the folder.
            Ui.Then<CCargarText>(k => { Ui.Click(Ui.Field<PictureBox>(k, "picRow1Key2")); Ui.Click(Ui.Field<PictureBox>(k, "picRow1Key1")); Ui.Click(Ui.Field<PictureBox>(k, "picOk")); });
            d.ShowDialog();
            Assert.True(Ui.Done);
            Assert.Equal("32", refused);
            Assert.Equal(TypeKeyGestionMap.New, d.ResuKeyGestionMap);
            Assert.Equal(B + A, d.NameNewMap);
        }

        [Fact]
        public void RenameMovesTheJobsFilesDeleteRemovesThemAndBackKeepsTheRenamedJob()
        {
            var d = Open();
            string[] renamed = null, deleted = null;
            Ui.Then<SelectItemFP>(f => { Select(f, A); Ui.Press(Tecla(f, "_TecsRenombrar")); });
            Yes();
            // The keyboard starts from the selected name A, so one press of key 2 makes it A + B.
            Ui.Then<CCargarText>(k => { Ui.Click(Ui.Field<PictureBox>(k, "picRow1Key2")); Ui.Click(Ui.Field<PictureBox>(k, "picOk")); });
            Ui.Then<SelectItemFP>(f => { renamed = Names(f); Select(f, B); Ui.Press(Tecla(f, "_TecsDelete")); });
            Yes();
            // Back opens no dialog, so a plain Click is enough.
            Ui.Then<SelectItemFP>(f => { deleted = Names(f); Ui.Click(Tecla(f, "_TecsBack")); });
            d.ShowDialog();
            Assert.True(Ui.Done);
            Assert.Equal(new[] { A + B, B }.OrderBy(s => s), renamed);
            Assert.Equal(new[] { A + B }, deleted);
            // Ordinal order keeps the case-sensitive extensions in a fixed order. All seven files
            // carry the new name, and none are left for B.
            Assert.Equal(new[] { ".GUAd", ".GUAx", ".ihi", ".jil", ".jkl", ".lhl", ".lote" }.Select(e => A + B + e),
                Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(s => s, StringComparer.Ordinal));
            Assert.Equal(TypeKeyGestionMap.MAP, d.ResuKeyGestionMap);
            Assert.Equal(A + B, d.ItemSelected);
        }

        [Fact]
        public void CopyEnlargesThenExportsThePictureToTheUsbDrive()
        {
            var d = Open();
            // The fake drive sits inside the test folder so that Dispose removes it.
            string usb = Path.Combine(dir, "usb"), shown = null;
            Directory.CreateDirectory(usb);
            BackInfo.DriveUSB = usb;
            Ui.Then<SelectItemFP>(f =>
            {
                // The one-second timer's first tick only redraws; the export rides on a later one.
                while (Ui.Field<bool>(f, "NewPictureData")) Application.DoEvents();
                Select(f, A);
                Ui.Click(Tecla(f, "_TecsCopy"));
                // Two Copy clicks; the message checked below only appears after the second.
                Ui.Click(Tecla(f, "_TecsCopy"));
            });
            Ui.Then<CMensajeOK>(m => { shown = m.TextIn.Text; Ui.Click(m.btnOk); });
            Ui.Then<SelectItemFP>(f => Ui.Click(Tecla(f, "_TecsExit")));
            d.ShowDialog();
            Assert.True(Ui.Done);
            Assert.Equal("134", shown);
            // The picture is written to the drive under the job's name.
            Assert.True(File.Exists(Path.Combine(usb, A + ".jpg")));
        }

        [Fact]
        public void ClearEmptiesTheJobsMapAndTotalsAndExitReturnsBack()
        {
            var d = Open();
            string worked = null;
            Ui.Then<SelectItemFP>(f => { Select(f, A); Ui.Press(Tecla(f, "_TecsRecluse")); });
            Yes();
            // Two confirmations are queued, one for each message box the clear raises.
            Yes();
            Ui.Then<SelectItemFP>(f => { worked = Tile(f, "_TecInfo"); Ui.Click(Tecla(f, "_TecsExit")); });
            d.ShowDialog();
            Assert.True(Ui.Done);
            Assert.Equal(0.0.ToString("F2"), worked);
            // The map is reloaded from its file to prove the clear reached the disk, not just the
            // screen.
            Assert.True(MapJob.LoadListsFromFileV1(A));
            Assert.Equal(0, MapJob.CountPointMap());
            Assert.Equal(0, new InfoExtra(dir).GetLoteFromFile(A).Hectareas);
            Assert.Equal(TypeKeyGestionMap.Back, d.ResuKeyGestionMap);
            // Closed once: no timer is left to close it again, which disposes it.
            for (DateTime end = DateTime.Now.AddSeconds(0.5); DateTime.Now < end; ) Application.DoEvents();
            Assert.False(d.IsDisposed);
        }
    }
}
