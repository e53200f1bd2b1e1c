// Stand-in for the outside OpenGL ES wrapper (namespace OpenGLES): the EGL handle types that
// 007 _OpenGL uses, each one pointer wide so it passes straight to Mesa's libEGL.so.1.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OpenGLES
{
    public struct EGLDisplay { public IntPtr Handle; }
    public struct EGLSurface { public IntPtr Handle; }
    public struct EGLConfig { public IntPtr Handle; }
    public struct EGLContext
    {
        public IntPtr Handle;
        /// <summary>EGL_NO_CONTEXT.</summary>
        public static readonly EGLContext None = new EGLContext();
    }

    /// <summary>
    /// Under X11 the native display is an X Display*. Mono's Windows Forms draws through X11 and a
    /// form's Handle is its X window, so the form itself is not needed here: one connection of
    /// this process to $DISPLAY serves every form.
    /// </summary>
    public struct EGLNativeDisplayType
    {
        public IntPtr Handle;
        static IntPtr x11;

        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);

        public EGLNativeDisplayType(Form form)
        {
            if (x11 == IntPtr.Zero) x11 = XOpenDisplay(IntPtr.Zero);
            Handle = x11;
        }
    }
}
