/*
 * Saves a lote record through one InfoExtra and reads it back through another made on the same
 * folder, so the values travel only through the Lote1.lote file; the folder is deleted at the end.
 */
using System.IO;
using _InfoExtraShp;
using Xunit;

namespace Tests
{
    public class InfoExtraTests
    {
        [Fact]
        public void LoteSavedIsReadBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var a = new InfoExtra(dir);
            a.Lote.Hectareas = 12.5;
            a.Lote.Tiempo = 3600;
            a.Lote.Fertilizante = 240.25;
            a.Lote.SpeedMaxima = 14.8;
            a.SaveLote("Lote1");
            Assert.True(File.Exists(Path.Combine(dir, "Lote1.lote")));

            var b = new InfoExtra(dir).GetLoteFromFile("Lote1");
            Assert.Equal(12.5, b.Hectareas);
            Assert.Equal(3600, b.Tiempo);
            Assert.Equal(240.25, b.Fertilizante);
            Assert.Equal(14.8, b.SpeedMaxima);
            Directory.Delete(dir, true);
        }
    }
}
