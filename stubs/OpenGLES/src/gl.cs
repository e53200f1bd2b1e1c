// Stand-in for the outside OpenGL ES wrapper (namespace OpenGLES): only the OpenGL ES 1.x calls
// and constants that _OpenGL, _Malla and _MachinesFP use, each handed on to Mesa's
// libGLESv1_CM.so.1; ReadPixels is here for the tests to read the drawing back.
using System;
using System.Runtime.InteropServices;

namespace OpenGLES
{
    public static unsafe class gl
    {
        const string Lib = "libGLESv1_CM.so.1";

        public const uint GL_DEPTH_BUFFER_BIT = 0x00000100;
        public const uint GL_COLOR_BUFFER_BIT = 0x00004000;
        public const uint GL_LINE_STRIP = 0x0003;
        public const uint GL_TRIANGLE_STRIP = 0x0005;
        public const uint GL_LEQUAL = 0x0203;
        public const uint GL_SRC_COLOR = 0x0300;
        public const uint GL_SRC_ALPHA = 0x0302;
        public const uint GL_ONE_MINUS_SRC_ALPHA = 0x0303;
        public const uint GL_ONE_MINUS_DST_COLOR = 0x0307;
        public const uint GL_BLEND = 0x0BE2;
        public const uint GL_PERSPECTIVE_CORRECTION_HINT = 0x0C50;
        public const uint GL_TEXTURE_2D = 0x0DE1;
        public const uint GL_NICEST = 0x1102;
        public const uint GL_UNSIGNED_BYTE = 0x1401;
        public const uint GL_FLOAT = 0x1406;
        public const uint GL_MODELVIEW = 0x1700;
        public const uint GL_PROJECTION = 0x1701;
        public const uint GL_RGBA = 0x1908;
        public const uint GL_VERTEX_ARRAY = 0x8074;
        public const uint GL_COLOR_ARRAY = 0x8076;
        public const uint GL_TEXTURE_COORD_ARRAY = 0x8078;
        public const uint GL_MAX_TEXTURE_UNITS = 0x84E2;

        [DllImport(Lib, EntryPoint = "glMatrixMode")] public static extern void MatrixMode(uint mode);
        [DllImport(Lib, EntryPoint = "glLoadIdentity")] public static extern void LoadIdentity();
        [DllImport(Lib, EntryPoint = "glTranslatef")] public static extern void Translatef(float x, float y, float z);
        [DllImport(Lib, EntryPoint = "glRotatef")] public static extern void Rotatef(float angle, float x, float y, float z);
        [DllImport(Lib, EntryPoint = "glFrustumf")] public static extern void Frustumf(float left, float right, float bottom, float top, float zNear, float zFar);
        [DllImport(Lib, EntryPoint = "glClear")] public static extern void Clear(uint mask);
        [DllImport(Lib, EntryPoint = "glClearColor")] public static extern void ClearColor(float red, float green, float blue, float alpha);
        [DllImport(Lib, EntryPoint = "glBlendFunc")] public static extern void BlendFunc(uint sfactor, uint dfactor);
        [DllImport(Lib, EntryPoint = "glEnable")] public static extern void Enable(uint cap);
        [DllImport(Lib, EntryPoint = "glDisable")] public static extern void Disable(uint cap);
        [DllImport(Lib, EntryPoint = "glDepthFunc")] public static extern void DepthFunc(uint func);
        [DllImport(Lib, EntryPoint = "glHint")] public static extern void Hint(uint target, uint mode);
        [DllImport(Lib, EntryPoint = "glGetIntegerv")] public static extern void GetIntegerv(uint pname, int* parameters);
        [DllImport(Lib, EntryPoint = "glViewport")] public static extern void Viewport(int x, int y, int width, int height);
        [DllImport(Lib, EntryPoint = "glEnableClientState")] public static extern void EnableClientState(uint array);
        [DllImport(Lib, EntryPoint = "glDisableClientState")] public static extern void DisableClientState(uint array);
        [DllImport(Lib, EntryPoint = "glVertexPointer")] public static extern void VertexPointer(int size, uint type, int stride, IntPtr pointer);
        [DllImport(Lib, EntryPoint = "glColorPointer")] public static extern void ColorPointer(int size, uint type, int stride, IntPtr pointer);
        [DllImport(Lib, EntryPoint = "glTexCoordPointer")] public static extern void TexCoordPointer(int size, uint type, int stride, IntPtr pointer);
        [DllImport(Lib, EntryPoint = "glDrawArrays")] public static extern void DrawArrays(uint mode, int first, int count);
        [DllImport(Lib, EntryPoint = "glFlush")] public static extern void Flush();
        [DllImport(Lib, EntryPoint = "glBindTexture")] public static extern void BindTexture(uint target, uint texture);
        [DllImport(Lib, EntryPoint = "glDeleteTextures")] public static extern void DeleteTextures(int n, uint* textures);
        [DllImport(Lib, EntryPoint = "glReadPixels")] public static extern void ReadPixels(int x, int y, int width, int height, uint format, uint type, byte[] pixels);
    }
}
