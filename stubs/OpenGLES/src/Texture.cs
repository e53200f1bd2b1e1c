// Stand-in for the outside OpenGL ES wrapper (namespace OpenGLES): Texture.LoadStream, which
// _OpenGL uses for text labels. It decodes the image with System.Drawing and hands it to
// Mesa's libGLESv1_CM.so.1 as an RGBA texture, rows top first; the flag is taken and not used.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace OpenGLES
{
    public class Texture
    {
        const string Lib = "libGLESv1_CM.so.1";
        [DllImport(Lib)] static extern void glGenTextures(int n, out uint textures);
        [DllImport(Lib)] static extern void glTexParameterf(uint target, uint pname, float param);
        [DllImport(Lib)] static extern void glTexImage2D(uint target, int level, int internalformat, int width, int height, int border, uint format, uint type, byte[] pixels);

        public uint Name;

        public static Texture LoadStream(Stream stream, bool transparent)
        {
            stream.Position = 0;
            Texture t = new Texture();
            using (Bitmap bmp = new Bitmap(stream))
            {
                BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                byte[] pixels = new byte[bmp.Width * bmp.Height * 4];
                for (int y = 0; y < bmp.Height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * bmp.Width * 4, bmp.Width * 4);
                bmp.UnlockBits(data);
                for (int i = 0; i < pixels.Length; i += 4)
                {
                    // BGRA in memory to RGBA.
                    byte b = pixels[i];
                    pixels[i] = pixels[i + 2];
                    pixels[i + 2] = b;
                }
                glGenTextures(1, out t.Name);
                gl.BindTexture(gl.GL_TEXTURE_2D, t.Name);
                // GL_TEXTURE_MIN_FILTER = GL_LINEAR, as there are no mipmaps.
                glTexParameterf(gl.GL_TEXTURE_2D, 0x2801, 0x2601);
                glTexImage2D(gl.GL_TEXTURE_2D, 0, (int)gl.GL_RGBA, bmp.Width, bmp.Height, 0, gl.GL_RGBA, gl.GL_UNSIGNED_BYTE, pixels);
            }
            return t;
        }
    }
}
