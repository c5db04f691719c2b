/*
 * Binds the CUDA runtime's device-count function so managed code can ask how many GPUs exist.
 */
using System.Runtime.InteropServices;

namespace rexsvcadmin
{
    internal class CudaRuntimeApi
    {
        public const string cudart = "cudart64_80.dll";

        /// <summary>
        /// The count comes back through the ref argument; check the returned error before using it.
        /// </summary>
        [DllImport(cudart, EntryPoint = "cudaGetDeviceCount")]
        public static extern CudaError cudaGetDeviceCount(ref int count);
    }
}
