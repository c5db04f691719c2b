namespace rexsvcadmin
{
    /// <summary>
    /// Error codes returned by the CUDA runtime; only success is told apart.
    /// </summary>
    internal enum CudaError
    {
        cudaSuccess = 0
    }
}
