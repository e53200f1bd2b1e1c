// Stand-in for the outside OpenGL ES wrapper (namespace OpenGLES) that the guidance program
// shipped with: only the EGL calls that _OpenGL makes, each handed on to Mesa's libEGL.so.1.
using System;
using System.Runtime.InteropServices;

namespace OpenGLES
{
    public static class egl
    {
        const string Lib = "libEGL.so.1";

        [DllImport(Lib, EntryPoint = "eglGetDisplay")]
        public static extern EGLDisplay GetDisplay(EGLNativeDisplayType display_id);

        [DllImport(Lib, EntryPoint = "eglInitialize")]
        public static extern bool Initialize(EGLDisplay dpy, ref int major, ref int minor);

        [DllImport(Lib, EntryPoint = "eglChooseConfig")]
        public static extern bool ChooseConfig(EGLDisplay dpy, int[] attrib_list, [Out] EGLConfig[] configs, int config_size, ref int num_config);

        [DllImport(Lib, EntryPoint = "eglCreateWindowSurface")]
        public static extern EGLSurface CreateWindowSurface(EGLDisplay dpy, EGLConfig config, IntPtr win, int[] attrib_list);

        [DllImport(Lib, EntryPoint = "eglCreateContext")]
        public static extern EGLContext CreateContext(EGLDisplay dpy, EGLConfig config, EGLContext share_context, int[] attrib_list);

        [DllImport(Lib, EntryPoint = "eglMakeCurrent")]
        public static extern bool MakeCurrent(EGLDisplay dpy, EGLSurface draw, EGLSurface read, EGLContext ctx);

        [DllImport(Lib, EntryPoint = "eglSwapBuffers")]
        public static extern bool SwapBuffers(EGLDisplay dpy, EGLSurface surface);

        [DllImport(Lib, EntryPoint = "eglTerminate")]
        public static extern bool Terminate(EGLDisplay dpy);
    }
}
