/*
 * Moves raw data between managed byte arrays and Windows global memory handles, in both
 * directions. One method copies a block's bytes out and frees the handle; the other allocates a
 * new block and copies bytes into it.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Windows.Forms;

// Built once here for both programs, the audit trail and the dashboard.
namespace AuditTrail {
    public class Printer {

        /// <summary>
        /// A moveable block is referenced by a handle, not an address, so GlobalLock must be called
        /// to get a pointer before copying.
        /// </summary>
        const UInt32 GMEM_MOVEABLE = 0x0002;
        const UInt32 GMEM_ZEROINIT = 0x0040;

        [DllImport("kernel32.dll")]
        public static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        public static extern bool GlobalUnlock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        public static extern IntPtr GlobalFree(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern int GlobalSize(IntPtr hMem);

        [DllImport("Kernel32.dll")]
        private static extern IntPtr GlobalAlloc(uint uFlags, int dwBytes);

        /// <summary>
        /// The handle is freed before returning, so the caller must not use ptr afterwards.
        /// </summary>
        public static byte[] GetHdevByteArray(IntPtr ptr) {
            IntPtr data = Printer.GlobalLock(ptr);
            // The array is sized from GlobalSize, so it holds the whole block.
            int size = Printer.GlobalSize(ptr);
            byte[] callDataOut = new byte[size];
            System.Runtime.InteropServices.Marshal.Copy(data, callDataOut, 0, callDataOut.Length);
            Printer.GlobalUnlock(ptr);
            Printer.GlobalFree(ptr);
            return callDataOut;
        }

        public static IntPtr GetHdevIntPtr(byte[] ba) {
            // With GMEM_ZEROINIT, any bytes in the block beyond ba.Length are zero.
            IntPtr handle = Printer.GlobalAlloc(GMEM_MOVEABLE | GMEM_ZEROINIT, ba.Length);
            IntPtr data = Printer.GlobalLock(handle);
            System.Runtime.InteropServices.Marshal.Copy(ba, 0, data, ba.Length);
            return handle;
        }
    }
}
