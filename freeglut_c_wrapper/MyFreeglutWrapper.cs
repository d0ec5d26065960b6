/*
 * Declares five static P/Invoke entry points, resolved by name from a native library called
 * MyFreeglut when first called. All return void, and only DrawDiageram (a float offset) and
 * onResize (width and height) take arguments.
 */
using System.Runtime.InteropServices;
using Tao.OpenGl;
using Tao.FreeGlut;
namespace freeglut_c_wrapper
{
    public class MyFreeglutWrapper
    {
        [DllImport("MyFreeglut")
        ]
        public static extern void InitOpenGL();

        [DllImport("MyFreeglut")
        ]
        public static extern void DrawDiageram(float offset);
        
        [DllImport("MyFreeglut")
        ]
        public static extern void rotateRight();
        
        [DllImport("MyFreeglut")
        ]
        public static extern void rotateLeft();
        
        [DllImport("MyFreeglut")
        ]
        public static extern void onResize(int w, int h);
    }

}
