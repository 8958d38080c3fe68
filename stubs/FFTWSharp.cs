// Stand-in for the FFTWSharp binding (namespace FFTWSharp): only the members the program calls.
// Each call goes straight to Debian's FFTW library (libfftw3.so.3, package libfftw3-double3),
// which does the real transform.
using System;
using System.Runtime.InteropServices;

namespace FFTWSharp
{
    // Sign of the exponent in the transform, as FFTW_FORWARD and FFTW_BACKWARD in FFTW's C API.
    public enum fftw_direction : int
    {
        Forward = -1,
        Backward = 1
    }

    // Planner flags, with the values of FFTW's C API.
    [Flags]
    public enum fftw_flags : uint
    {
        // FFTW_ESTIMATE: pick a plan quickly, without measuring or touching the buffers.
        Estimate = 64
    }

    // The double-precision FFTW functions the program uses.
    public static class fftw
    {
        private const string Library = "libfftw3.so.3";

        [DllImport(Library, EntryPoint = "fftw_malloc", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr NativeMalloc(UIntPtr bytes);

        [DllImport(Library, EntryPoint = "fftw_free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void NativeFree(IntPtr memory);

        [DllImport(Library, EntryPoint = "fftw_plan_dft_1d", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr NativePlanDft1d(int n, IntPtr input, IntPtr output, int sign, uint flags);

        [DllImport(Library, EntryPoint = "fftw_execute", CallingConvention = CallingConvention.Cdecl)]
        private static extern void NativeExecute(IntPtr plan);

        [DllImport(Library, EntryPoint = "fftw_destroy_plan", CallingConvention = CallingConvention.Cdecl)]
        private static extern void NativeDestroyPlan(IntPtr plan);

        [DllImport(Library, EntryPoint = "fftw_cleanup", CallingConvention = CallingConvention.Cdecl)]
        private static extern void NativeCleanup();

        // Allocates unmanaged memory aligned for FFTW; release it with free.
        public static IntPtr malloc(int bytes)
        {
            return NativeMalloc(new UIntPtr((uint)bytes));
        }

        public static void free(IntPtr memory)
        {
            NativeFree(memory);
        }

        // Plans a complex DFT of n points held as interleaved re/im doubles. The transform is
        // not normalised. The input and output may be the same buffer (in place).
        public static IntPtr dft_1d(int n, IntPtr input, IntPtr output, fftw_direction direction, fftw_flags flags)
        {
            IntPtr plan = NativePlanDft1d(n, input, output, (int)direction, (uint)flags);
            if (plan == IntPtr.Zero)
            {
                throw new InvalidOperationException("FFTW could not make a plan for " + n + " points.");
            }
            return plan;
        }

        public static void execute(IntPtr plan)
        {
            NativeExecute(plan);
        }

        public static void destroy_plan(IntPtr plan)
        {
            NativeDestroyPlan(plan);
        }

        // Frees FFTW's internal planner state; plans made before this must already be destroyed.
        public static void cleanup()
        {
            NativeCleanup();
        }
    }
}
