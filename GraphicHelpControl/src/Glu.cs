// Glu: the OpenTK 2.0.0 package dropped the GLU bindings, so these are the GLU calls the
// graphic-help pictures make, bound to the system's GLU library (glu32.dll on Windows; the
// GraphicHelpControl.dll.config beside the assembly maps it to libGLU.so.1 under Mono).
using System;
using System.Runtime.InteropServices;

namespace OpenTK.Graphics
{
    public static class Glu
    {
        private const string Library = "glu32.dll";

        [DllImport(Library, EntryPoint = "gluNewQuadric")]
        public static extern IntPtr NewQuadric();

        [DllImport(Library, EntryPoint = "gluDeleteQuadric")]
        public static extern void DeleteQuadric(IntPtr quad);

        [DllImport(Library, EntryPoint = "gluSphere")]
        public static extern void Sphere(IntPtr quad, double radius, int slices, int stacks);

        [DllImport(Library, EntryPoint = "gluCylinder")]
        public static extern void Cylinder(IntPtr quad, double baseRadius, double topRadius, double height, int slices, int stacks);

        [DllImport(Library, EntryPoint = "gluDisk")]
        public static extern void Disk(IntPtr quad, double inner, double outer, int slices, int loops);

        [DllImport(Library, EntryPoint = "gluPerspective")]
        public static extern void Perspective(double fovy, double aspect, double zNear, double zFar);

        [DllImport(Library, EntryPoint = "gluLookAt")]
        public static extern void LookAt(double eyeX, double eyeY, double eyeZ, double centerX, double centerY, double centerZ, double upX, double upY, double upZ);

        [DllImport(Library, EntryPoint = "gluOrtho2D")]
        public static extern void Ortho2D(double left, double right, double bottom, double top);
    }
}
