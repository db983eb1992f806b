/*
 * Interop record layouts for the project database: callers fill or receive them through the
 * IESProjectDB2Interface methods, either as a single struct passed by ref or as an array paired
 * with a separate count argument. Every struct uses sequential layout with Pack = 1, so fields sit
 * back to back with no alignment padding. Every String field is explicitly marshaled as a BSTR,
 * and every Boolean as a 4-byte Win32 BOOL, so the native size of each struct is fixed by this
 * field order.
 */
using System;
using System.Runtime.InteropServices;

// ------ EasysocketUni ver1.0 Strong Type Source File -------- //
// Revised on 2009.9.30

namespace EasysocketUni
{
    /// <summary>
    /// A user record. lSecuritylevelID links the user to an STDBSECURITYLEVEL.lID, which is how the
    /// user-list lookup filters by security level.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("E0338EE2-0425-4cac-9153-71492E368559")]
    public struct STDBUSER
    {
        public Int32 lID;
        [MarshalAs(UnmanagedType.BStr)]
        public String bstrUserName;
        /// <summary>
        /// UnmanagedType.Bool marshals as a 4-byte integer, not a 1-byte bool, so it takes the same
        /// space as an Int32 in the native layout.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bScrapFlag;
        public Int32 lSecuritylevelID;
        /// <summary>
        /// ByValArray embeds the password bytes inline as exactly 32 bytes rather than as a
        /// pointer, so the native struct size includes these 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] ucPassword;
    }

    /// <summary>
    /// Permission set for a security level. Each permission is a separate 4-byte BOOL, so
    /// reordering or inserting a field shifts every later offset seen by native code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("C79D5744-AF0B-4d5b-AFF9-883137414A64")]
    public struct STDBSECURITYLEVEL
    {
        public Int32 lID;
        [MarshalAs(UnmanagedType.BStr)]
        public String bstrSecuritylevelName;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bScrapFlag;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bDataWritePermission;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bDataReadPermission;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bUserManagementPermission;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bProjectOperationPermission;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bAdminPermission;
        public Int32 iRank;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bCreateProjectdataPermission;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("5C95BDFC-8C19-403a-AD50-FE9CD7D08C18")]
    public struct STDBWORKSPACE
    {
        public Int32 lID;
        [MarshalAs(UnmanagedType.BStr)]
        public String bstrWorkspaceName;
        public Int32 lCreateDate;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("D39CB67A-1FD1-490e-8DF6-ADE61D4D395C")]
    public struct STDBPROJECT
    {
        public Int32 lID;
        [MarshalAs(UnmanagedType.BStr)]
        public String bstrProjectName;
        public Int32 lCreateDate;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bCryptoFlag;
        public Int32 lProjectAttribute;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bUserManage;
    }

    /// <summary>
    /// Field order sets the native offsets. With 4-byte pointers, lID is at 0, the BSTR at 4, the
    /// two dates at 8 and 12, bScrapFlag at 16, the UInt64 at 20 and bCheckoutFlag at 28, for 32
    /// bytes in total. With 8-byte pointers, each field from lCreateDate on moves 4 bytes later,
    /// for 36 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("878796D4-3F71-48ee-A528-A8E6A0A137ED")]
    public struct STDBPROJECTDATA
    {
        public Int32 lID;
        [MarshalAs(UnmanagedType.BStr)]
        public String bstrProjectdataName;
        public Int32 lCreateDate;
        public Int32 lUpdateDate;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bScrapFlag;
        /// <summary>
        /// The 64-bit attribute sits at an offset that is not a multiple of 8 because Pack = 1 adds
        /// no padding before it.
        /// </summary>
        public UInt64 ullProjectdataAttribute;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bCheckoutFlag;
    }

    /// <summary>
    /// One stored version of a project data item. lProjectdataID refers to STDBPROJECTDATA.lID, and
    /// bstrProjectdataName carries that item's name inside the history row.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("FEAD347A-7FEB-4c13-B0A6-77BE619B3F4A")]
    public struct STDBHISTORY
    {
      public Int32  lID;
      public Int32  lProjectdataID;
      public Int32  lFileVersion;
      [MarshalAs(UnmanagedType.Bool)]
      public Boolean bOldflag;
      [MarshalAs(UnmanagedType.BStr)]
      public String bstrComment;
      public Int32  lCreater;
      public Int32  lUpdateDate;
      public Int32  lFileTimeStamp;
      public Int32  lFileSize;
      [MarshalAs(UnmanagedType.BStr)]
      public String bstrMDval;
      [MarshalAs(UnmanagedType.Bool)]
      public Boolean bScrapFlag;
      [MarshalAs(UnmanagedType.BStr)]
      public String bstrProjectdataName;

    } 

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("2D6E12DD-525D-4365-8EF9-E8502234323C")]
    public struct STDBLABEL
    {
        public Int32 lID;
        [MarshalAs(UnmanagedType.BStr)]
        public String bstrLabelName;
        public Int32 lEditorID;
        public Int32 lCreateTime;
        [MarshalAs(UnmanagedType.BStr)]
        public String bstrComment;
        [MarshalAs(UnmanagedType.BStr)]
        public String bstrUserName;
    }

    /// <summary>
    /// One operation permission entry. Arrays of these are passed alongside an explicit operation
    /// count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("20EF0723-AE82-4687-836D-7D2978E3043B")]
    public struct STDBOPERATIONRIGHT
    {
        public Int32 lOperationID;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bOperationPermission;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("3D0FB4D0-9746-4e71-AC7D-ABBFD8C32D0F")]
    public struct STDBDATAACCESSRIGHT
    {
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bListViewPermission;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bReadPermission;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bWritePermission;
    }

    /// <summary>
    /// STDBDATAACCESSRIGHT's three flags, keyed by the pair of project data ID and security level
    /// ID, so that a list can carry rights for many such pairs at once.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("7D63F2D8-E9C7-49ad-A438-F4039329BD28")]
    public struct STDBDATAACCESSRIGHTLIST
    {
        public Int32 lProjectdataID;
        public Int32 lSecuritylevelID;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bListViewPermission;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bReadPermission;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bWritePermission;
    }

    /// <summary>
    /// Three view, edit and save flags, set and read for one project data item and one security
    /// level.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1), Guid("E9A56F31-B15D-41f9-B8A8-0D931C3A0AFB")]
    public struct STDBDATAPROTECTION
    {
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bDataView;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bDataEdit;
        [MarshalAs(UnmanagedType.Bool)]
        public Boolean bDataSave;
    }
}
