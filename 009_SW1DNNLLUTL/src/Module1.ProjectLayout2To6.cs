/*
 * Converts logging settings between the fixed-layout unmanaged structs of project file versions 1,
 * 2, 5 and 6 and their managed data objects, with one reader and one writer overload per struct.
 * Readers return null when the struct's use flag is 0 and otherwise build a new object field by
 * field. Writers write defaults from a freshly constructed object first and then overwrite them
 * with source values, so any field the source pass skips keeps its default. The version 5
 * overloads cast to the version 2 struct, delegate to it, and then handle the forward-transfer
 * block. Each logging-setting conversion assigns the shared m_iUnitCodePage before the log name is
 * converted.
 */
using System;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using static GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.CSettingBinary2;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
internal unsafe partial class Module1
{
    /// <summary>
    /// Reads a version 1 struct. This struct carries no code page, so the unit code page is fixed
    /// at 932 and the returned object's ICodePage is not set here.
    /// </summary>
    internal unsafe static LoggingSettingData ConvertLoggingSettingData
        (ProjectFileVer1._LOGGINGSETTINGDATASTRUCT* s)
    {
        if (s->bUse == 0)
        {
            //?g?p?f?[?^???????????? 
            return null;
        }

        LoggingSettingData loggingSettingData =
            new LoggingSettingData();

        m_iUnitCodePage = 932;

        // ??????,50,uc2, ???O?f?[?^?t?@?C????
        loggingSettingData.StrLoggingName = Printable((Char*)s->cLogName);

        // The do-while runs exactly 128 times, for indices 0 to 127, so the struct arrays and both
        // object arrays must each hold at least 128 entries.
        int loopCount = 0;
        do
        {
            loggingSettingData.DeviceDataArray[loopCount] =
                ConvertDeviceData(
                (ProjectFileVer1._DEVICEDATASTRUCT*)&s->struDevice[loopCount]);

            loggingSettingData.IDeviceDataIndexArray[loopCount] =
                s->iDevice2DIndex[loopCount];

            loopCount++;
        } while (loopCount < 128);

        //?²^??
        LoggingTypeData loggingTypeData = new LoggingTypeData();
        // The enum casts do no range checks, so an undefined stored value passes through
        // unchanged.
        loggingTypeData.LoggingType = (LoggingType)s->logType;
        loggingTypeData.FileType = (FileType)s->fileType;

        loggingSettingData.LoggingTypeData = loggingTypeData;
        //?²??
        loggingSettingData.LoggingIntervalData =
            ConvertLoggingIntervalData(&s->struInterval);
        //^????
        loggingSettingData.LoggingTriggerData =
            ConvertLoggingTriggerData(&s->struTrigger);
        //?W^????
        LoggingLineData loggingLineData =
            new LoggingLineData();
        loggingLineData.IBeforeTriggerRecordLineValue =
            s->struLine.IBeforeT;
        loggingLineData.IAfterTriggerRecordLineValue =
            s->struLine.IAfterT;

        loggingSettingData.LoggingLineData = loggingLineData;
        //CSV?o??
        loggingSettingData.LoggingCsvData =
            ConvertLoggingCsvData(&s->struCsv);
        //????t?@?C???ۑ?
        loggingSettingData.LoggingSaveData =
            ConvertLoggingSaveData(&s->struLocalFileSetting);

        return loggingSettingData;
    }

    /// <summary>
    /// Writes src into a version 2 struct and returns the same pointer. A null src only clears bUse
    /// and leaves every other field as it was.
    /// </summary>
    internal unsafe static ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2*
        ConvertLoggingSettingData
        (ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2* s,
         LoggingSettingData src)
    {
        if (src == null)
        {
            s->bUse = 0;
            //?g?p?f?[?^?????????? 
            return s;
        }

        s->bUse = 1;

        // A source code page of 0 means unset and is replaced by Encoding.Default's code page. The
        // version 2 reader instead turns a stored 0 into 932.
        if(src.ICodePage ==0)
        {
            s -> iCodePage = System.Text.Encoding.Default.CodePage;
        }
        else
        {
	        s -> iCodePage = src.ICodePage;
        }
        // Set before the name and device strings are written.
        m_iUnitCodePage = s->iCodePage;
        // First pass: every field is written from a new default LoggingSettingData. Fields the
        // second pass skips therefore hold defaults rather than earlier buffer contents.
        LoggingSettingData dst = new LoggingSettingData();
        Printable((Char*)s->cLogName, dst.StrLoggingName);

        int loopCount = 0;
        do
        {
            ConvertDeviceData(
                (ProjectFileVer1._DEVICEDATASTRUCT*)&s->struDevice[loopCount],
                dst.DeviceDataArray[loopCount]);

            s->iDevice2DIndex[loopCount] =
                dst.IDeviceDataIndexArray[loopCount];

            loopCount++;
        } while (loopCount < 128);

        //?²^??
        s->logType = (sbyte)dst.LoggingTypeData.LoggingType;
        s->fileType = (sbyte)dst.LoggingTypeData.FileType;

        ConvertLoggingIntervalData(&s->struInterval,
            dst.LoggingIntervalData);
        //?^????
        ConvertLoggingTriggerData(&s->struTrigger, dst.LoggingTriggerData);
        //?W^????
        LoggingLineData loggingLineData =
            dst.LoggingLineData;

        s->struLine.IBeforeT = loggingLineData.IBeforeTriggerRecordLineValue;
        s->struLine.IAfterT = loggingLineData.IAfterTriggerRecordLineValue;
        //CSV?o??
        ConvertLoggingCsvData(&s->struCsv, dst.LoggingCsvData);
        //????t?@?C???ۑ?
        ConvertLoggingSaveData(&s->struLocalFileSetting, dst.LoggingSaveData);

        // Second pass: the same fields are overwritten from src.
        Printable((Char*)s->cLogName, src.StrLoggingName);

        loopCount = 0;
        do
        {
            ConvertDeviceData(
                (ProjectFileVer1._DEVICEDATASTRUCT*)&s->struDevice[loopCount],
                src.DeviceDataArray[loopCount]);

            s->iDevice2DIndex[loopCount] =
                src.IDeviceDataIndexArray[loopCount];

            loopCount++;
        } while (loopCount < 128);

        s->logType = (sbyte)src.LoggingTypeData.LoggingType;
        s->fileType = (sbyte)src.LoggingTypeData.FileType;

        ConvertLoggingIntervalData(&s->struInterval,
            src.LoggingIntervalData);
        // Trigger and line-count settings are copied from src only for trigger logging. For any
        // other logging type, the struct keeps the defaults written in the first pass.
        if (src.LoggingTypeData.LoggingType == LoggingType.Trigger)
        {
            ConvertLoggingTriggerData(&s->struTrigger, src.LoggingTriggerData);
            LoggingLineData srcLineData =
                src.LoggingLineData;

            s->struLine.IBeforeT = srcLineData.IBeforeTriggerRecordLineValue;
            s->struLine.IAfterT = srcLineData.IAfterTriggerRecordLineValue;
        }
        ConvertLoggingCsvData(&s->struCsv, src.LoggingCsvData);
        ConvertLoggingSaveData(&s->struLocalFileSetting,src.LoggingSaveData);

        return s;
    }

    /// <summary>
    /// Reads a version 2 struct, using the same field mapping as the version 1 reader but taking
    /// the code page from the struct.
    /// </summary>
    internal unsafe static LoggingSettingData ConvertLoggingSettingData
        (ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2* s)
    {
        if (s->bUse == 0)
        {
            //?g?p?f?[?^?????????? 
            return null;
        }

        LoggingSettingData loggingSettingData =
            new LoggingSettingData();

        // A stored code page of 0 is treated as 932. The substitution is written back into the
        // struct, so this reader modifies its input.
        if(s->iCodePage == 0)
        {
            s->iCodePage = 932;
        }
        loggingSettingData.ICodePage = s->iCodePage;

        m_iUnitCodePage = s->iCodePage;

        // ??????,50,uc2, ???O?f?[?^?t?@?C????
        loggingSettingData.StrLoggingName = Printable((Char*)s->cLogName);

        int loopCount = 0;
        do
        {
            loggingSettingData.DeviceDataArray[loopCount] =
                ConvertDeviceData(
                (ProjectFileVer1._DEVICEDATASTRUCT*)&s->struDevice[loopCount]);

            loggingSettingData.IDeviceDataIndexArray[loopCount] =
                s->iDevice2DIndex[loopCount];

            loopCount++;
        } while (loopCount < 128);

        //?²^??
        LoggingTypeData loggingTypeData = new LoggingTypeData();
        loggingTypeData.LoggingType = (LoggingType)s->logType;
        loggingTypeData.FileType = (FileType)s->fileType;

        loggingSettingData.LoggingTypeData = loggingTypeData;
        //?²??
        loggingSettingData.LoggingIntervalData =
            ConvertLoggingIntervalData(&s->struInterval);
        //^????
        loggingSettingData.LoggingTriggerData =
            ConvertLoggingTriggerData(&s->struTrigger);
        //?W^????
        LoggingLineData loggingLineData =
            new LoggingLineData();
        loggingLineData.IBeforeTriggerRecordLineValue =
            s->struLine.IBeforeT;
        loggingLineData.IAfterTriggerRecordLineValue =
            s->struLine.IAfterT;

        loggingSettingData.LoggingLineData = loggingLineData;
        //CSV?o??
        loggingSettingData.LoggingCsvData =
            ConvertLoggingCsvData(&s->struCsv);
        //????t?@?C???ۑ?
        loggingSettingData.LoggingSaveData =
            ConvertLoggingSaveData(&s->struLocalFileSetting);

        return loggingSettingData;
    }

    /// <summary>
    /// Defaults from a new FtpData are written first, and a null src leaves them in place. Server
    /// name and directory go through PrintableLong, while user name and password go through
    /// Printable.
    /// </summary>
    internal unsafe static ProjectFileVer5._FTPDATA* ConvertFtpData
        (ProjectFileVer5._FTPDATA* s, FtpData src)
    {
        FtpData dst = new FtpData();
        PrintableLong((Char*)s->cFtpServerName, dst.StrFtpServerName);
        Printable((Char*)s->cLoginUserName, dst.StrLoginUserName);
        Printable((Char*)s->cLoginPassword, dst.StrLoginPassword);
        PrintableLong((Char*)s->cDirectry, dst.StrDirectry);
        s->FtpMode = (sbyte)dst.FtpModeType;
        // The defaults object is disposed only if FtpData implements IDisposable, which is checked
        // at run time.
        IDisposable disposable = dst as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
        if (src != null)
        {
            PrintableLong((Char*)s->cFtpServerName, src.StrFtpServerName);
            Printable((Char*)s->cLoginUserName, src.StrLoginUserName);
            Printable((Char*)s->cLoginPassword, src.StrLoginPassword);
            PrintableLong((Char*)s->cDirectry, src.StrDirectry);
            s->FtpMode = (sbyte)src.FtpModeType;
        }
        
        return s;

    }

    internal unsafe static FtpData ConvertFtpData
        (ProjectFileVer5._FTPDATA* s)
    {
        FtpData dst = new FtpData();
        dst.StrFtpServerName = PrintableLong((Char*)s->cFtpServerName);
        dst.StrLoginUserName = Printable((Char*)s->cLoginUserName);
        dst.StrLoginPassword = Printable((Char*)s->cLoginPassword);
        dst.StrDirectry = PrintableLong((Char*)s->cDirectry);
        // The mode is cast without a range check.
        dst.FtpModeType = (FtpModeType)s->FtpMode;

        return dst;
    }

    /// <summary>
    /// Uses the same defaults-then-source pattern as the FTP writer. The enable flag is stored as 1
    /// or 0.
    /// </summary>
    internal unsafe static ProjectFileVer5._LOGGINGFORWARDSETTING*
        ConvertLoggingForwardSetting
        (ProjectFileVer5._LOGGINGFORWARDSETTING* s,
         LoggingForwardSetting src)
    {
        LoggingForwardSetting dst = new LoggingForwardSetting();
        s->UsedForwardinSetting = dst.BTransferEnable ? (sbyte)1 : (sbyte)0;

        // The default FtpSetting is passed on, and ConvertFtpData writes FtpData defaults even
        // when that value is null.
        ConvertFtpData(&s->struFtpData, dst.FtpSetting);
        s->IDataForward_Timeout = dst.ITimeOut;
        s->IDataForward_Retimer = dst.IRetryTime;

        IDisposable disposable = dst as IDisposable;
        if (disposable != null)
        {
            disposable.Dispose();
        }
        if (src != null)
        {
            s->UsedForwardinSetting = src.BTransferEnable ? (sbyte)1 : (sbyte)0;
            ConvertFtpData(&s->struFtpData, src.FtpSetting);
            s->IDataForward_Timeout = src.ITimeOut;
            s->IDataForward_Retimer = src.IRetryTime;
        }
        return s;

    }

    internal unsafe static LoggingForwardSetting ConvertLoggingForwardSetting
        (ProjectFileVer5._LOGGINGFORWARDSETTING* s)
    {
        LoggingForwardSetting dst = new LoggingForwardSetting();
        // Any nonzero flag counts as enabled. For example, a stored 5 becomes 1 and then true;
        // only 0 gives false.
        int _usedForwardinSetting = s->UsedForwardinSetting == 0 ? 0 : 1;
        dst.BTransferEnable = _usedForwardinSetting != 0 ? true : false;

        dst.FtpSetting = ConvertFtpData(&s->struFtpData);
        dst.ITimeOut = s->IDataForward_Timeout;
        dst.IRetryTime = s->IDataForward_Retimer;


        return dst;

    }

    internal unsafe static ProjectFileVer5._LOGGINGSETTINGDATASTRUCT_VER5*
        ConvertLoggingSettingData
        (ProjectFileVer5._LOGGINGSETTINGDATASTRUCT_VER5* s,
         LoggingSettingData src)
    {
        // The version 5 pointer is reinterpreted as version 2, so the version 5 struct must begin
        // with the version 2 layout. This call sets bUse and every shared field.
        ConvertLoggingSettingData((ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2*)s, src);

        // ?]MΏέ?f?[?^??????
        if (s->bUse != 0)
        {
            // bUse is nonzero only when src was non-null, so src is never dereferenced for a null
            // setting. In that case the forward block is left untouched.
            ConvertLoggingForwardSetting(&s->tmpLoggingForwardSetting,
                src.LoggingForwardSetting);
        }

        return s;
    }

    internal unsafe static LoggingSettingData ConvertLoggingSettingData
        (ProjectFileVer5._LOGGINGSETTINGDATASTRUCT_VER5* s)
    {
        LoggingSettingData loggingSettingData =
            ConvertLoggingSettingData((ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2*)s);

        // A null result means the use flag was 0, and the forward block is then not read.
        if (loggingSettingData != null)
        {
            loggingSettingData.LoggingForwardSetting= ConvertLoggingForwardSetting(&s->tmpLoggingForwardSetting);
        }

        return loggingSettingData;
    }

    internal unsafe static ProjectFileVer6._DEVICEDATASTRUCT_6* ConvertDeviceData
        (ProjectFileVer6._DEVICEDATASTRUCT_6* s, DeviceData src)
    {
        // A null src clears IsUse and returns. All other fields keep their previous contents.
        if (src == null)
        {
            //?f?[?^????
            s->IsUse = 0;
            //?g?p?f?[?^???????????? 
            return s;
        }
        //?f?[?^????
        s->IsUse = 1;

        // Defaults from a new DeviceData are written first, and src values then overwrite only the
        // fields chosen below.
        DeviceData dst = new DeviceData();

        Printable((Char*)s->cData, dst.StrDeviceStart);
        s->nDataType = (sbyte)dst.DataType;
        s->nDataSize = (short)dst.ISize;

        // The whole device struct pointer is reinterpreted as an output-type struct for this call.
        ConvertOutputTypeData((ProjectFileVer1._OUTPUTTYPEDATASTRUCT*)s, dst.OutputTypeData);

        Printable((Char*)s->cData, src.StrDeviceStart);
        s->nDataType = (sbyte)src.DataType;
        // Size is taken from src only for Bit and String. Every other type keeps the default size
        // from dst, so a Normal device with ISize 4 is stored with the default size rather than 4.
        if (src.DataType == DataType.Bit ||
            src.DataType == DataType.String)
        {
            s->nDataSize = (short)src.ISize;
        }

        // Output-type settings come from src only for data types other than Normal, Bit and
        // String.
        if (src.DataType != DataType.Normal &&
            src.DataType != DataType.Bit &&
            src.DataType != DataType.String)
        {
            ConvertOutputTypeData((ProjectFileVer1._OUTPUTTYPEDATASTRUCT*)s,
                 src.OutputTypeData);

            // For Number, the CSV output type and digit count just copied from src are reset to a
            // new OutputTypeData's defaults, so the values from src are not kept.
            if (src.DataType == DataType.Number)
            {
                OutputTypeData otd = new OutputTypeData();
                s->nCsvOutputType = (sbyte)otd.NumberCsvOutputType;
                s->nDigit = otd.IDigit;
            }
        }

        return s;
    }

    internal unsafe static DeviceData ConvertDeviceData
        (ProjectFileVer6._DEVICEDATASTRUCT_6* s)
    {
        if (s->IsUse == 0)
        {
            //?g?p?f?[?^???????????? 
            return null;
        }

        // Every field is read whatever the data type, and nBinOutputType is cast to DataType
        // without a check.
        DeviceData deviceData = new DeviceData();
        deviceData.StrDeviceStart = Printable((Char*)s->cData);
        deviceData.DataType = (DataType)s->nDataType;
        deviceData.ISize = s->nDataSize;

        OutputTypeData outputTypeData = new OutputTypeData();
        outputTypeData.NumberCsvOutputType =
            (NumberCsvOutputType)s->nCsvOutputType;
        outputTypeData.IDigit = s->nDigit;
        outputTypeData.NumberBinOutputType =
            (DataType)s->nBinOutputType;
        deviceData.OutputTypeData = outputTypeData;
        return deviceData;
    }
}
