// Stand-in for OpenTK.Graphics.OpenGL4's GL bindings, with no GPU behind them. Objects get
// handles counted up from 1, as a driver hands them out; drawing and state calls do nothing, and
// compile/link status queries report success because there is no compiler to fail.
using System.Drawing;
using System.Threading;
using OpenTK.Mathematics;

namespace OpenTK.Graphics.OpenGL4
{
    public static class GL
    {
        /// <summary>
        /// Shader, program, vertex-array and buffer handles all come from this one counter and are
        /// never reused after deletion. So no two objects share a number here, unlike OpenGL, which
        /// numbers each kind of object separately.
        /// </summary>
        static int lastHandle;

        static int NextHandle()
        {
            return Interlocked.Increment(ref lastHandle);
        }

        public static void ClearColor(Color color) { }
        public static void Enable(EnableCap cap) { }
        public static void Viewport(int x, int y, int width, int height) { }
        public static void Clear(ClearBufferMask mask) { }

        /// <summary>
        /// Shader source is never stored or compiled here, so GetShader and GetShaderInfoLog report
        /// success and an empty log whatever the source holds.
        /// </summary>
        public static int CreateShader(ShaderType type) => NextHandle();
        public static void ShaderSource(int shader, string source) { }
        public static void CompileShader(int shader) { }
        public static void DeleteShader(int shader) { }

        public static void GetShader(int shader, ShaderParameter pname, out int @params)
        {
            @params = 1;
        }

        public static string GetShaderInfoLog(int shader) => string.Empty;

        public static int CreateProgram() => NextHandle();
        public static void AttachShader(int program, int shader) { }
        public static void LinkProgram(int program) { }

        public static void GetProgram(int program, GetProgramParameterName pname, out int @params)
        {
            @params = 1;
        }

        public static string GetProgramInfoLog(int program) => string.Empty;
        public static void UseProgram(int program) { }
        public static void DeleteProgram(int program) { }

        public static int GenVertexArray() => NextHandle();
        public static int GenBuffer() => NextHandle();
        public static void BindVertexArray(int array) { }
        public static void BindBuffer(BufferTarget target, int buffer) { }
        public static void BufferData(BufferTarget target, int size, float[] data, BufferUsageHint usage) { }
        public static void VertexAttribPointer(int index, int size, VertexAttribPointerType type, bool normalized, int stride, int offset) { }
        public static void EnableVertexAttribArray(int index) { }
        public static void DeleteVertexArray(int array) { }
        public static void DeleteBuffer(int buffer) { }

        /// <summary>
        /// Uniform locations are not tracked; every name is location 0.
        /// </summary>
        public static int GetUniformLocation(int program, string name) => 0;
        public static void UniformMatrix4(int location, bool transpose, ref Matrix4 matrix) { }
        public static void Uniform3(int location, float v0, float v1, float v2) { }
        public static void Uniform1(int location, float v0) { }

        public static void LineWidth(float width) { }
        public static void DrawArrays(PrimitiveType mode, int first, int count) { }
    }
}
