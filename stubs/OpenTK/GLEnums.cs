// Stand-in for the OpenTK.Graphics.OpenGL4 enums ModelViewer names, with their OpenGL values.
using System;

namespace OpenTK.Graphics.OpenGL4
{
    public enum EnableCap
    {
        DepthTest = 0x0B71,
    }

    [Flags]
    public enum ClearBufferMask
    {
        DepthBufferBit = 0x00000100,
        ColorBufferBit = 0x00004000,
    }

    public enum ShaderType
    {
        FragmentShader = 0x8B30,
        VertexShader = 0x8B31,
    }

    public enum ShaderParameter
    {
        CompileStatus = 0x8B81,
    }

    public enum GetProgramParameterName
    {
        LinkStatus = 0x8B82,
    }

    public enum BufferTarget
    {
        ArrayBuffer = 0x8892,
    }

    public enum BufferUsageHint
    {
        StaticDraw = 0x88E4,
        DynamicDraw = 0x88E8,
    }

    public enum VertexAttribPointerType
    {
        Float = 0x1406,
    }

    public enum PrimitiveType
    {
        Lines = 0x0001,
        Triangles = 0x0004,
    }
}
