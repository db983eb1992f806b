/*
 * Wraps one native CStructuredStorageManager that lives in unmanaged memory for the lifetime of
 * each ECStructuredUtil. Every public method copies its .NET string arguments into unmanaged
 * UTF-16 buffers, passes them as ushort pointers to the native method of the same name, frees the
 * buffers, and returns the native int result unchanged. The finalizer releases the native block,
 * so the pointer stays valid while the wrapper is reachable.
 */
using System;

namespace StructuredUtil
{
    public class ECStructuredUtil
    {
        private unsafe CStructuredStorageManager* m_lpclsStructuredStorageManager;
        
        public unsafe ECStructuredUtil()
        {
            // AllocHGlobal returns uninitialized memory sized for the struct, and throws
            // OutOfMemoryException if it cannot allocate it.
            CStructuredStorageManager* lpclsStructuredStorageManager = (CStructuredStorageManager*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(CStructuredStorageManager)).ToPointer();
            *lpclsStructuredStorageManager = new CStructuredStorageManager();
            m_lpclsStructuredStorageManager = lpclsStructuredStorageManager;
        }

        unsafe ~ECStructuredUtil()
        {
            // The native object holds nothing of its own, so freeing its memory destroys it.
            System.Runtime.InteropServices.Marshal.FreeHGlobal((IntPtr)m_lpclsStructuredStorageManager);
        }
        
        public unsafe int Remove(string lpszRootPath, string lpszFilePath)
        {	
            IntPtr itemPtr2_, itemPtr1_, itemPtr2, itemPtr1;
            
            // StringToHGlobalUni makes a null-terminated UTF-16 copy, and a null argument yields
            // IntPtr.Zero, which reaches the native call as a null pointer.
            itemPtr2_ = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszRootPath);
            itemPtr2 = itemPtr2_;
            itemPtr1_ = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszFilePath);
            itemPtr1 = itemPtr1_;
            
            int result = m_lpclsStructuredStorageManager->Remove((ushort*)itemPtr2_.ToPointer(), (ushort*)itemPtr1_.ToPointer());
            
            // The buffers are freed only after the native call returns, so the native side may
            // read the strings during the call but must not keep the pointers.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(itemPtr2);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(itemPtr1);
            
            return result;
        }
        
        public unsafe int Rename(string lpszRootPath, string lpszOldFilePath, string lpszNewFileName)        
        {	
            IntPtr itemPtr2_, itemPtr1_, itemPtr0_, itemPtr2, itemPtr1, itemPtr0;
            
            itemPtr2_ = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszRootPath);
            itemPtr2 = itemPtr2_;
            itemPtr1_ = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszOldFilePath);
            itemPtr1 = itemPtr1_;
            itemPtr0_ = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszNewFileName);
            itemPtr0 = itemPtr0_;
            
            // Arguments are passed in their declared order: root, old path, then new name.
            int result = m_lpclsStructuredStorageManager->Rename((ushort*)itemPtr2_.ToPointer(), (ushort*)itemPtr1_.ToPointer(), (ushort*)itemPtr0_.ToPointer());
            
            System.Runtime.InteropServices.Marshal.FreeHGlobal(itemPtr2);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(itemPtr1);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(itemPtr0);
            
            return result;
        }
        
        public unsafe int CopyTo(string lpszSrcRootPath, string lpszDestRootPath)
        {	
            IntPtr itemPtr1_, itemPtr0_, itemPtr1, itemPtr0;
            
            itemPtr1_ = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszSrcRootPath);
            itemPtr1 = itemPtr1_;
            itemPtr0_ = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(lpszDestRootPath);
            itemPtr0 = itemPtr0_;
            
            // The source root goes first and the destination root second.
            int result = m_lpclsStructuredStorageManager->CopyTo((ushort*)itemPtr1_.ToPointer(), (ushort*)itemPtr0_.ToPointer());
            
            System.Runtime.InteropServices.Marshal.FreeHGlobal(itemPtr1);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(itemPtr0);
            
            return result;
        }                
    }
}
