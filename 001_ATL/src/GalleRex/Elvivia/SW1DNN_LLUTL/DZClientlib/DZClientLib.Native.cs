using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CpuPlatform;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

[assembly: InternalsVisibleTo("002_GalleRex")]

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Configuration
{
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.GetProject
{
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct
{
    /// <summary>
    /// Connection data of the current route: its host address.
    /// </summary>
    public class STCNCTDATA
    {
        public string strHostAddress;

        public STCNCTDATA()
        {
            strHostAddress = string.Empty;
        }
    }
}

/// <summary>
/// Native helpers of the client library: copies of native references and object IDs, and the
/// client manager's error display.
/// </summary>
internal static unsafe class Module1
{
    public static void ns(ATL.NativeRef* target, ATL.NativeRef* source)
    {
        *target = *source;
    }

    public static void dcd(ATL.NativeRef* target)
    {
        *target = default(ATL.NativeRef);
    }

    public static void lb(STOBJECTID* target, stObjID* source)
    {
        *(stObjID*)target = *source;
    }

    /// <summary>
    /// Shows the platform's text for a code and returns 1; a code with no text is kept as the
    /// manager's last error and 0 is returned.
    /// </summary>
    public static int dah(CDZClientManager* lpManager, uint dwErrorCode)
    {
        string strMsg = SimulatedCpu.ErrorText(dwErrorCode);
        if (strMsg.Length == 0)
        {
            lpManager->dwLastError = dwErrorCode;
            return 0;
        }
        MessageBox.Show(string.Format("{0}\n(0x{1:X8})", strMsg, dwErrorCode), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return 1;
    }
}

/// <summary>
/// Native object ID: a GUID at the start of a 48-byte block.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct stObjID
{
    public Guid idObject;
}

/// <summary>
/// Native client manager: the handle of the platform's connection and its last error.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct CDZClientManager
{
    public IntPtr hPlatform;
    public uint dwLastError;
}

/// <summary>
/// Native client of one project: the handle of its connection to the CPU, its last error and the
/// drive it works on.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct CDZClient
{
    public IntPtr hCpu;
    public uint dwLastError;
    public int lDriveNo;

    public SimulatedCpu Cpu
    {
        get { return (SimulatedCpu)GCHandle.FromIntPtr(hCpu).Target; }
    }

    public static unsafe T* Create<T>() where T : unmanaged
    {
        T* lpObject = (T*)Marshal.AllocHGlobal(sizeof(T)).ToPointer();
        *lpObject = default(T);
        *(IntPtr*)lpObject = GCHandle.ToIntPtr(GCHandle.Alloc(new SimulatedCpu()));
        return lpObject;
    }

    public static unsafe void Delete(void* lpObject)
    {
        if (lpObject != null)
        {
            GCHandle.FromIntPtr(*(IntPtr*)lpObject).Free();
            Marshal.FreeHGlobal((IntPtr)lpObject);
        }
    }
}

/// <summary>
/// One logging setting file held in native memory.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _STLOGGINGPARAFILEDUM
{
    public int lFileDataSize;
    public byte* lpbFileData;
}

/// <summary>
/// The logging setting files of one write: eleven entries, the common file first.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct _STLOGGINGPARAFILEDUM_WRAP2
{
    public const int ENTRY_MAX = 11;
    public _STLOGGINGPARAFILEDUM stFirst;

    public static _STLOGGINGPARAFILEDUM_WRAP2* Create()
    {
        int lSize = sizeof(_STLOGGINGPARAFILEDUM) * ENTRY_MAX;
        byte* lpBlock = (byte*)Marshal.AllocHGlobal(lSize).ToPointer();
        for (int i = 0; i < lSize; i++)
        {
            lpBlock[i] = 0;
        }
        return (_STLOGGINGPARAFILEDUM_WRAP2*)lpBlock;
    }

    public static void Delete(_STLOGGINGPARAFILEDUM_WRAP2* lpBlock)
    {
        for (int i = 0; i < ENTRY_MAX; i++)
        {
            if ((&lpBlock->stFirst)[i].lpbFileData != null)
            {
                Marshal.FreeHGlobal((IntPtr)(&lpBlock->stFirst)[i].lpbFileData);
            }
        }
        Marshal.FreeHGlobal((IntPtr)lpBlock);
    }
}
