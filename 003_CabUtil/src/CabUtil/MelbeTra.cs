/*
 * Defines a stateless class whose __dtor asks the garbage collector to skip finalizing the
 * instance.
 */
namespace CabUtil
{
    using System;

    public class MelbeTra
    {
        public MelbeTra()
        {
        }

        public void __dtor()
        {
            GC.SuppressFinalize(this);
        }
    }
}
