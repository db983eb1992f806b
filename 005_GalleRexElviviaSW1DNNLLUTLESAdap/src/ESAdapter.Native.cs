using System;
using System.Runtime.InteropServices;
using CpuPlatform;

/// <summary>
/// Native helpers the adapter calls: wide-string length and copy, and the global heap.
/// </summary>
internal static unsafe class Module1
{
    public static int lstrlenW(char* lpszString)
    {
        int length = 0;
        while (lpszString != null && lpszString[length] != '\0')
        {
            length++;
        }
        return length;
    }

    public static void* gf(uint dwBytes)
    {
        return Marshal.AllocHGlobal((IntPtr)dwBytes).ToPointer();
    }

    /// <summary>
    /// Copies at most dwCount characters, the terminator included; the copy always ends with one.
    /// </summary>
    public static void wcscpy_s(char* lpszDest, uint dwCount, char* lpszSrc)
    {
        uint i = 0;
        for (; i + 1 < dwCount && lpszSrc[i] != '\0'; i++)
        {
            lpszDest[i] = lpszSrc[i];
        }
        lpszDest[i] = '\0';
    }

    public static void delete(void* lpMemory)
    {
        Marshal.FreeHGlobal((IntPtr)lpMemory);
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.CommunicationAdapter
{
    /// <summary>
    /// Open settings of the connection (ECM open block). The adapter reads it by byte offset.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 80)]
    internal unsafe struct _STWECMOPEN
    {
        [FieldOffset(20)] public int lIONumber;
        [FieldOffset(28)] public int lUnitType;
        [FieldOffset(36)] public int lProtocolType;
        [FieldOffset(40)] public int lPortNumber;
        [FieldOffset(44)] public int lBaudRate;
        [FieldOffset(64)] public char* lpszHostAddress;
        [FieldOffset(72)] public int lTimeOut;
    }

    // The platform's communication objects. Each one is a native block holding the handle of the
    // platform's connection to the CPU; ESObject makes, reads and frees them.
    internal struct ESCommunicationW { public IntPtr hCpu; }
    internal struct ESDataLoggingW { public IntPtr hCpu; }
    internal struct ESFileW { public IntPtr hCpu; }
    internal struct ESDeviceBlockW { public IntPtr hCpu; }
    internal struct ESMemoryW { public IntPtr hCpu; }
    internal struct ESCpuSystemW { public IntPtr hCpu; }
    internal struct ESSystemW { public IntPtr hCpu; }
    internal struct ESDeviceCodeW { public IntPtr hCpu; }

    internal static unsafe class ESObject
    {
        public static T* Create<T>(SimulatedCpu cpu) where T : unmanaged
        {
            T* lpObject = (T*)Marshal.AllocHGlobal(sizeof(T)).ToPointer();
            *(IntPtr*)lpObject = GCHandle.ToIntPtr(GCHandle.Alloc(cpu));
            return lpObject;
        }

        public static SimulatedCpu Cpu(void* lpObject)
        {
            return (SimulatedCpu)GCHandle.FromIntPtr(*(IntPtr*)lpObject).Target;
        }

        public static void Release(void* lpObject)
        {
            if (lpObject != null)
            {
                GCHandle.FromIntPtr(*(IntPtr*)lpObject).Free();
                Marshal.FreeHGlobal((IntPtr)lpObject);
            }
        }
    }
}

namespace DatFileLoader
{
    /// <summary>
    /// Looks up message texts: the adapter's own codes, and the platform's codes (the ones with
    /// top byte 0x15 through the extended table).
    /// </summary>
    internal unsafe class DatFileLoader
    {
        private static readonly System.Collections.Generic.Dictionary<uint, string> s_adapterMessages = new System.Collections.Generic.Dictionary<uint, string>
        {
            { 0x10000001, "A required value was not given." },
            { 0x10000003, "The connection settings are not set." },
            { 0x10000007, "No connection settings are stored for this PLC series." },
        };

        /// <summary>
        /// Returns 1 and a new global-heap copy of the text in *lpszMsg, or 0 for an unknown code.
        /// </summary>
        public int GetESAdapterMessage(uint dwMsgID, char** lpszMsg)
        {
            string text;
            return Give(s_adapterMessages.TryGetValue(dwMsgID, out text) ? text : string.Empty, lpszMsg);
        }

        public int GetDNaviMessage(uint dwMsgID, char** lpszMsg)
        {
            return Give(SimulatedCpu.ErrorText(dwMsgID), lpszMsg);
        }

        public int GetDNaviExMessage(uint dwMsgID, char** lpszMsg)
        {
            return Give((dwMsgID & 0xFF000000) == 0x15000000 ? SimulatedCpu.ErrorText(dwMsgID) : string.Empty, lpszMsg);
        }

        private static int Give(string text, char** lpszMsg)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            *lpszMsg = (char*)Marshal.StringToHGlobalUni(text).ToPointer();
            return 1;
        }
    }
}
