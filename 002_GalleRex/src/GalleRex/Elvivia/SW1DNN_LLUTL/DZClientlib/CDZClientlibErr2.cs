/*
 * Subclass of CDZClientlibErr with no state of its own. Its Dispose override only forwards the
 * disposing flag to the base class from a finally block.
 */
using System.Runtime.InteropServices;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib
{
    public class CDZClientlibErr2 : CDZClientlibErr
    {
        public CDZClientlibErr2() : base()
        {
        }

        /// <summary>
        /// Both branches have empty try blocks, so each just calls base.Dispose with the same flag
        /// it received.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {

                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
