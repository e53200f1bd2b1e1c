// Stand-in for the outside OpenGL ES wrapper (namespace OpenGLES): the EGL handle types that
// _OpenGL uses, each one pointer wide so it passes straight to Mesa's libEGL.so.1.
using System;
using System.Reflection;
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
    /// Under X11 the native display is an X Display*. Mono's Windows Forms draws every form through
    /// its one X connection (XplatUIX11.DisplayHandle), and a form's Handle is its X window; EGL
    /// uses that same connection, so a form's background fill and the GL frame land in order.
    /// </summary>
    public struct EGLNativeDisplayType
    {
        public IntPtr Handle;

        public EGLNativeDisplayType(Form form)
        {
            Handle = (IntPtr)typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }
    }
}
