// Stand-in for Silk.NET.Core's PfnVoidFunction: the function pointer that XR.GetInstanceProcAddr
// hands back. Only Handle is read by the program.
namespace Silk.NET.Core
{
    public unsafe struct PfnVoidFunction
    {
        public void* Handle;

        public PfnVoidFunction(void* handle)
        {
            Handle = handle;
        }
    }
}
