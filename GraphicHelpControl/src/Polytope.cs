/*
 * Loads triangles from a binary STL file and draws them with OpenGL immediate mode. Read fills the
 * triangle array and count, and Display walks them, so nothing is drawn until a Read of a name
 * ending in ".stl" completes; other names leave the state unchanged.
 */
using System;
using System.IO;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using NCLiteCore.MathRoutines;

namespace GraphicHelpControl
{
    public class Polytope
    {
        private uint num_tris;
        private Triangle[] tris;
         
        public Polytope()
        { 
            num_tris = 0;
        }

        public void Read(String filename)
        {
            uint nt = 0;

            if (filename.Trim().ToLower().EndsWith(".stl"))
            {
                // The callers write Windows separators; this reads the same file elsewhere too.
                filename = filename.Replace('\\', Path.DirectorySeparatorChar);
                FileStream fp = new FileStream(filename, FileMode.Open, FileAccess.Read);

                BinaryReader br = new BinaryReader(fp);
                // The count sits after the 80-byte header.
                fp.Seek(80, SeekOrigin.Begin);

                nt = br.ReadUInt32();
                // Each record is 50 bytes (twelve 4-byte floats plus two attribute bytes) after an
                // 84-byte prefix, so a 1084-byte file allows at most 20 triangles.
                if (nt > (fp.Length - 84) / 50)
                {
                    br.Close();
                    fp.Close();
                    throw new InvalidDataException("The triangle count in the STL header exceeds the size of the file.");
                }
                tris = new Triangle[nt];
                for (long i = 0; i < nt; i++)
                {
                    Triangle t = new Triangle();
                    for (int j = 0; j < 3; j++)
                        t.normal.v[j] = BitConverter.ToSingle(br.ReadBytes(4), 0);

                    for (int j = 0; j < 3; j++)
                        for (int k = 0; k < 3; k++)
                            t.p[j].v[k] = BitConverter.ToSingle(br.ReadBytes(4), 0);
                            
                    tris[i] = t;
                    // Skips the two attribute bytes that end each record.
                    br.ReadByte();
                    br.ReadByte();
                }

                // The count is set only after every record was read, so Display never indexes past
                // loaded data.
                num_tris = nt;
                fp.Close();
                br.Close();
            }
        }

        public void Display(Double[] ogl_trans)
        {
            // This multiplies the current matrix before the push, so the transform stays in effect
            // after Display returns.
            GL.MultMatrix(ogl_trans);
            GL.PushMatrix();
            GL.Begin(BeginMode.Triangles);

            for (int i = 0; i < num_tris; i++)
            {
                GL.Normal3(tris[i].normal.v);
                GL.Vertex3(tris[i].p[0].v);
                GL.Vertex3(tris[i].p[1].v);
                GL.Vertex3(tris[i].p[2].v);
            }

            GL.End();
            GL.PopMatrix();
        }

    }
}
