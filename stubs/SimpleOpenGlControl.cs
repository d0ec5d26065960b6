// STAND-IN, not the real Tao control. It replaces Tao.Platform.Windows.SimpleOpenGlControl from the
// Tao Framework, which works only on Windows (WGL on an HWND) and so cannot run under Mono on X11.
// This UserControl makes a GLX context (Tao.Platform.X11.Glx) on the control's own X window: on
// Mono's X11 driver a control's Handle is its X client window, and the X display is the one Mono's
// WinForms driver (System.Windows.Forms.XplatUIX11.DisplayHandle) already has open. Only the members
// ElteMex uses are here. If no GL context can be made, this says so on stderr and the control
// paints its BackColor like any other UserControl.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Tao.OpenGl;
using Tao.Platform.X11;

namespace Tao.Platform.Windows
{
    public class SimpleOpenGlControl : UserControl
    {
        private IntPtr display;   // Mono's own X connection (not ours to close)
        private IntPtr context;   // the GLX context, IntPtr.Zero while there is none

        // Designer properties. The colour depth follows the window's X visual; DepthBits and
        // StencilBits are minimums asked of the GLX config; AccumBits is kept but not used.
        public byte AccumBits { get; set; }
        public byte ColorBits { get; set; } = 32;
        public byte DepthBits { get; set; } = 16;
        public byte StencilBits { get; set; }
        public bool AutoCheckErrors { get; set; }
        public bool AutoFinish { get; set; }
        public bool AutoMakeCurrent { get; set; } = true;
        public bool AutoSwapBuffers { get; set; } = true;

        public SimpleOpenGlControl()
        {
            // GL paints the whole client area itself; WinForms must not double-buffer over it.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer, false);
        }

        /// <summary>Makes the GLX context on this control's X window (creating the window if it does
        /// not exist yet) and makes it current.</summary>
        public void InitializeContexts()
        {
            if (context != IntPtr.Zero) return;
            try
            {
                Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
                FieldInfo field = x11 == null ? null : x11.GetField("DisplayHandle",
                    BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                display = field == null ? IntPtr.Zero : (IntPtr)field.GetValue(null);
                if (display == IntPtr.Zero) { Fail("Mono's X11 display is not available"); return; }

                // The context's config must have the same X visual as the window, or
                // glXMakeCurrent fails with BadMatch.
                XWindowAttributes attributes;
                if (XGetWindowAttributes(display, Handle, out attributes) == 0) { Fail("XGetWindowAttributes failed"); return; }
                long visualId = (long)XVisualIDFromVisual(attributes.visual);
                IntPtr config = FindConfig(XScreenNumberOfScreen(attributes.screen), visualId);
                if (config == IntPtr.Zero) { Fail("no GLX config for the window's visual 0x" + visualId.ToString("x")); return; }

                context = Glx.glXCreateNewContext(display, config, Glx.GLX_RGBA_TYPE, IntPtr.Zero, true);
                if (context == IntPtr.Zero) { Fail("glXCreateNewContext failed"); return; }
                MakeCurrent();
                UseX11GlutFonts();
            }
            catch (Exception e)
            {
                Fail(e.GetType().Name + ": " + e.Message);
            }
        }

        /// <summary>Of the RGBA window configs with the given visual, the best one: double-buffered
        /// first, then with the depth and stencil bits asked for.</summary>
        private IntPtr FindConfig(int screen, long visualId)
        {
            int[] count = new int[1];
            IntPtr configs = Glx.glXGetFBConfigs(display, screen, count);
            if (configs == IntPtr.Zero) return IntPtr.Zero;
            IntPtr best = IntPtr.Zero;
            int bestScore = -1;
            for (int i = 0; i < count[0]; i++)
            {
                IntPtr config = Marshal.ReadIntPtr(configs, i * IntPtr.Size);
                if (Attrib(config, Glx.GLX_VISUAL_ID) != visualId
                    || (Attrib(config, Glx.GLX_RENDER_TYPE) & Glx.GLX_RGBA_BIT) == 0
                    || (Attrib(config, Glx.GLX_DRAWABLE_TYPE) & Glx.GLX_WINDOW_BIT) == 0) continue;
                int score = (Attrib(config, Glx.GLX_DOUBLEBUFFER) != 0 ? 4 : 0)
                          + (Attrib(config, Glx.GLX_DEPTH_SIZE) >= DepthBits ? 2 : 0)
                          + (Attrib(config, Glx.GLX_STENCIL_SIZE) >= StencilBits ? 1 : 0);
                if (score > bestScore) { best = config; bestScore = score; }
            }
            XFree(configs);
            if (best != IntPtr.Zero && bestScore < 7)
                Console.Error.WriteLine("SimpleOpenGlControl: the GLX config for the window's visual lacks "
                    + ((bestScore & 4) == 0 ? "double buffering " : "") + ((bestScore & 3) != 3 ? "the depth/stencil bits asked for" : ""));
            return best;
        }

        private int Attrib(IntPtr config, int attribute)
        {
            int[] value = new int[1];
            return Glx.glXGetFBConfigAttrib(display, config, attribute, value) == 0 ? value[0] : 0;
        }

        // freeglut on X11 names its bitmap fonts by the address of a data symbol, where the Windows
        // build that Tao.FreeGlut was made for takes small numbers (Helvetica 12 = 7). Tao's font
        // fields are read-only statics: point the two the program draws with at the symbols.
        private static void UseX11GlutFonts()
        {
            IntPtr glut = dlopen("libglut.so.3.12", 1);
            if (glut == IntPtr.Zero) return;
            foreach (string[] font in new[] { new[] { "GLUT_BITMAP_HELVETICA_12", "glutBitmapHelvetica12" },
                                              new[] { "GLUT_BITMAP_HELVETICA_18", "glutBitmapHelvetica18" } })
            {
                IntPtr symbol = dlsym(glut, font[1]);
                if (symbol != IntPtr.Zero) typeof(Tao.FreeGlut.Glut).GetField(font[0]).SetValue(null, symbol);
            }
        }

        private static void Fail(string why)
        {
            Console.Error.WriteLine("SimpleOpenGlControl: no OpenGL context (" + why + "); drawing is skipped.");
        }

        public void MakeCurrent()
        {
            if (context != IntPtr.Zero && !Glx.glXMakeCurrent(display, Handle, context))
                Console.Error.WriteLine("SimpleOpenGlControl: glXMakeCurrent failed");
        }

        public void SwapBuffers()
        {
            if (context != IntPtr.Zero && IsHandleCreated) Glx.glXSwapBuffers(display, Handle);
        }

        public void DestroyContexts()
        {
            if (context == IntPtr.Zero) return;
            if (Glx.glXGetCurrentContext() == context) Glx.glXMakeCurrent(display, IntPtr.Zero, IntPtr.Zero);
            Glx.glXDestroyContext(display, context);
            context = IntPtr.Zero;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (context == IntPtr.Zero) { base.OnPaint(e); return; }
            if (AutoMakeCurrent) MakeCurrent();
            base.OnPaint(e);   // raises Paint: the caller's GL drawing
            if (AutoFinish) Gl.glFinish();
            if (AutoCheckErrors)
            {
                int error = Gl.glGetError();
                if (error != Gl.GL_NO_ERROR) Console.Error.WriteLine("SimpleOpenGlControl: GL error 0x" + error.ToString("x"));
            }
            if (AutoSwapBuffers) SwapBuffers();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (context == IntPtr.Zero) base.OnPaintBackground(e);   // with GL the scene covers it
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The context outlives the window (a recreated handle is made current again by
            // MakeCurrent), but must not stay bound to a window that is going away.
            if (context != IntPtr.Zero && Glx.glXGetCurrentContext() == context)
                Glx.glXMakeCurrent(display, IntPtr.Zero, IntPtr.Zero);
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DestroyContexts();   // never from the finalizer thread
            base.Dispose(disposing);
        }

        // Xlib's XWindowAttributes, and the few Xlib calls Tao.Platform.X11 does not make public.
        [StructLayout(LayoutKind.Sequential)]
        private struct XWindowAttributes
        {
            public int x, y, width, height, border_width, depth;
            public IntPtr visual, root;
            public int c_class, bit_gravity, win_gravity, backing_store;
            public IntPtr backing_planes, backing_pixel;
            public int save_under;
            public IntPtr colormap;
            public int map_installed, map_state;
            public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
            public int override_redirect;
            public IntPtr screen;
        }

        [DllImport("libX11.so.6")]
        private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, out XWindowAttributes attributes);
        [DllImport("libX11.so.6")]
        private static extern IntPtr XVisualIDFromVisual(IntPtr visual);
        [DllImport("libX11.so.6")]
        private static extern int XScreenNumberOfScreen(IntPtr screen);
        [DllImport("libX11.so.6")]
        private static extern int XFree(IntPtr data);
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string file, int mode);
        [DllImport("libdl.so.2")]
        private static extern IntPtr dlsym(IntPtr handle, string name);
    }
}
