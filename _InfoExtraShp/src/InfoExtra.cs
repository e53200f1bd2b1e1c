/*
 * Saves and loads two records, a CVArios and a CLoteSave, as the raw bytes of their marshaled
 * layout in files under a working folder. Each save copies the record into unmanaged memory with
 * the marshaler, copies that memory into a byte array and writes it to the folder as the given
 * name plus ".vari" or ".lote". Each load reverses these steps and replaces the matching public
 * field. The files carry no header or size, so reading one back relies on the record layout being
 * the same as when it was written.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using TypesPoint;

namespace _InfoExtraShp {
    public class InfoExtra {
        private string pathWorks = "Works";
        public CVArios Varios = new CVArios();
        public CLoteSave Lote = new CLoteSave();

        /// <summary>
        /// Goes through the PathWorks setter, so the folder exists once the object is built.
        /// </summary>
        public InfoExtra(string pathWorks) {
            PathWorks = pathWorks;
        }

        public string PathWorks {
            get { return pathWorks; }
            // Assigning any path creates the folder if it is missing, so later saves can open
            // files in it; a relative path resolves against the process's current directory.
            set {
                pathWorks = value;
                if (!Directory.Exists(pathWorks))
                {
                    Directory.CreateDirectory(pathWorks);
                }
            }
        }

        public void SaveVarios(string nameFile) {
            Byte[] b = new Byte[Marshal.SizeOf(Varios)];
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(Varios));
            try {
                // fDeleteOld is false because the block was just allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(Varios, p, false);
                Marshal.Copy(p, b, 0, Marshal.SizeOf(Varios));
                // Create a write an output file.
                using (FileStream writeOutputStream = new FileStream(pathWorks + "\\" + nameFile + ".vari", FileMode.Create, FileAccess.Write)) {
                    writeOutputStream.Seek(0, SeekOrigin.Begin);
                    writeOutputStream.Write(b, 0, b.Length);
                    writeOutputStream.Close();
                }
            } finally {
                // Freed in finally, so the unmanaged block is released even if creating or writing
                // the file throws.
                Marshal.FreeHGlobal(p);
            }
        }
        public void GetVariosFromFile(string nameFile) {
            // When the file is missing, Varios keeps its current value and nothing is thrown.
            if (File.Exists( pathWorks + "\\" + nameFile + ".vari"))
            {
                Byte[] by = new Byte[Marshal.SizeOf(Varios)];
                IntPtr p = Marshal.AllocHGlobal(by.Length);
                try {
                    // Create a reader to read from a file.
                    using (FileStream readInputData = new FileStream(pathWorks + "\\" + nameFile + ".vari", FileMode.Open, FileAccess.Read)) {
                        readInputData.Seek(0, SeekOrigin.Begin); // Set the postion in the stream
                        // If the file is shorter than the record, the bytes past its end stay zero
                        // in the array, so those fields load as zero.
                        readInputData.Read(by, 0, by.Length);
                        readInputData.Close();
                    }
                    Marshal.Copy(by, 0, p, by.Length);
                    Varios = (CVArios)Marshal.PtrToStructure(p, typeof(CVArios));
                } finally {
                    Marshal.FreeHGlobal(p);
                }
            }
        }
        public void SaveLote(string nameFile) {
            Byte[] b = new Byte[Marshal.SizeOf(Lote)];
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(Lote));
            try {
                Marshal.StructureToPtr(Lote, p, false);
                Marshal.Copy(p, b, 0, Marshal.SizeOf(Lote));
                // Create a write an output file.
                using (FileStream writeOutputStream = new FileStream(pathWorks + "\\" + nameFile + ".lote", FileMode.Create, FileAccess.Write)) {
                    writeOutputStream.Seek(0, SeekOrigin.Begin);
                    writeOutputStream.Write(b, 0, b.Length);
                    writeOutputStream.Close();
                }
            } finally {
                Marshal.FreeHGlobal(p);
            }
        }

        /// <summary>
        /// Zeroes the four totals in memory only; the .lote file keeps its values until SaveLote is
        /// called again.
        /// </summary>
        public void ResetLote() {
            Lote.Hectareas = 0;
            Lote.Tiempo = 0;
            Lote.Fertilizante = 0;
            Lote.SpeedMaxima = 0;
        }

        /// <summary>
        /// Returns Lote in both cases: the loaded record when the file exists, otherwise the one
        /// already held.
        /// </summary>
        public CLoteSave GetLoteFromFile(string nameFile) {
            if (File.Exists(pathWorks + "\\" + nameFile + ".lote"))
            {
                Byte[] by = new Byte[Marshal.SizeOf(Lote)];
                IntPtr p = Marshal.AllocHGlobal(by.Length);
                try {
                    // Create a reader to read from a file.
                    using (FileStream readInputData = new FileStream(pathWorks + "\\" + nameFile + ".lote", FileMode.Open, FileAccess.Read)) {
                        readInputData.Seek(0, SeekOrigin.Begin); // Set the postion in the stream
                        readInputData.Read(by, 0, by.Length);
                        readInputData.Close();
                    }
                    Marshal.Copy(by, 0, p, by.Length);
                    Lote = (CLoteSave)Marshal.PtrToStructure(p, typeof(CLoteSave));
                } finally {
                    Marshal.FreeHGlobal(p);
                }
            }
            return Lote;
        }

        /// <summary>
        /// Fields are marshaled in their declared order, so reordering or adding fields changes the
        /// byte layout of .vari files.
        /// </summary>
        public struct CVArios {
            public CPointF CorrectionAcum;
            public CPointF PointSpeedEdgeDelta;
        }
    }
}
