/*
 * Reads a gzip-compressed XML settings file into an ExGPPW3SettingData object. ReadSettingFile
 * unpacks the file into a MemoryStream, rewinds it and passes it to ReadSettingFromMemoryStream.
 * That method loads the XML and finds the DeviceSetting child of the document's last top-level
 * node. It sets any unrecognised DeviceType attribute on that child's Device nodes to "Empty",
 * then deserializes the edited node. Exceptions are caught and turned into ReadResult codes.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;
using System.Xml.Serialization;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.Launcher
{
    internal class ExGPPW3SettingReader
    {
        /// <summary>
        /// Codes returned by the readers: No_Error on success, Unknown_Error when no DeviceSetting
        /// node exists, and NotAccess_Error whenever an exception is caught.
        /// </summary>
        public enum ReadResult
        {
            No_Error = 0,

            Unknown_Error = 1,

            NotAccess_Error = 2,

            UnMatch_FileVersion_Error = 3,
        }

        /// <summary>
        /// Member names are compared as text against the DeviceType attribute, so renaming a member
        /// changes which attribute values are accepted.
        /// </summary>
        private enum DeviceType
        {
            BoolType = 0,

            WordType,

            DWordType,

            IntType,

            DIntType,

            FloatType,

            DoubleType,

            StringType,

            TimeType,

            WStringType,

            Empty = 0xFFFF
        }

        private const int EnumEmpty = 0xFFFF;

        /// <summary>
        /// Accepted attribute texts, from Enum.ToString, e.g. "FloatType". Empty is left out, and
        /// List.Contains compares case-sensitively, so "floattype" is not matched and gets
        /// replaced.
        /// </summary>
        private readonly List<string> DeviceTypeList = new List<string>() {
        DeviceType.BoolType.ToString(),
        DeviceType.WordType.ToString(),
        DeviceType.DWordType.ToString(),
        DeviceType.IntType.ToString(),
        DeviceType.DIntType.ToString(),
        DeviceType.FloatType.ToString(),
        DeviceType.DoubleType.ToString(),
        DeviceType.StringType.ToString(),
        DeviceType.TimeType.ToString(),
        DeviceType.WStringType.ToString()
        };

        public ExGPPW3SettingReader()
        {
        }
        
        /// <summary>
        /// 設定情報ファイルを読み込みます。
        /// </summary>
        /// <param name="filePath">設定情報ファイルのPath。</param>
        /// <param name="result">デバイス表示設定情報を出力するオブジェクト。</param>
        /// <returns>設定情報ファイルの読み込み結果を返す。</returns>
        public ReadResult ReadSettingFile(string filePath, out ExGPPW3SettingData result)
        {
            try
            {
                // The out parameter must be assigned before any return path leaves the method.
                result = null;

                using (MemoryStream memStream = new MemoryStream())
                {
                    DeCompressZip(filePath, memStream);
                    // Writing left the position at the end, so without rewinding the XML load
                    // would see no data.
                    memStream.Position = 0;
                    ReadResult readResult = ReadSettingFromMemoryStream(memStream, out result);
                    if (readResult != ReadResult.No_Error)
                    {
                        return readResult;
                    }
                }
            }
            catch (System.Exception)
            {
                // Covers exceptions from the steps above; an exception raised inside the reader
                // method is caught there instead.
                result = null;
                return ReadResult.NotAccess_Error;
            }

            return ReadResult.No_Error;
        }

        /// <summary>
        /// XML変換したファイルを読み込みます。
        /// </summary>
        /// <param name="memStream">XML変換したファイルが読み込まれた、MemoryStreamクラスのオブジェクト。</param>
        /// <param name="result">デバイス表示設定情報を出力するオブジェクト。</param>
        /// <returns>XML変換したファイルの読み込み結果を返す。</returns>
        public ReadResult ReadSettingFromMemoryStream(MemoryStream memStream, out ExGPPW3SettingData result)
        {
            result = null;

            try
            {
                XmlDocument serializedXml = new XmlDocument();
                // A null resolver keeps the load from fetching external DTDs or entities.
                serializedXml.XmlResolver = null;
                serializedXml.Load(memStream);

                // The last top-level node is taken, so the root element must come after any
                // declaration or comment.
                XmlNode deviceSetting = serializedXml.LastChild;
                XmlNode deviceSettingChild = null;
                for (int i = 0; i < deviceSetting.ChildNodes.Count; i++)
                {
                    // Only the first child named "DeviceSetting" is used; any later ones are
                    // ignored.
                    if (deviceSetting.ChildNodes[i].Name.Equals(typeof(DeviceSetting).Name))
                    {
                        deviceSettingChild = deviceSetting.ChildNodes[i];
                        break;
                    }
                }

                if (deviceSettingChild == null)
                {
                    return ReadResult.Unknown_Error;
                }

                // A bare name acts as an XPath child step, so only direct "Device" children are
                // selected.
                XmlNodeList deviceNodes = deviceSettingChild.SelectNodes(typeof(Device).Name);

                for (int i = 0; i < deviceNodes.Count; i++)
                {

                    // A missing attribute gives null, which is not in the list; SetXmlAttribute
                    // then returns false without adding one, so the node stays without the
                    // attribute.
                    string val = GetXmlAttribute(deviceNodes[i], typeof(DeviceType).Name);
                    if (!DeviceTypeList.Contains(val))
                    {
                        SetXmlAttribute(deviceNodes[i], typeof(DeviceType).Name, DeviceType.Empty.ToString());
                    }
                }

                // xmldataを置き換え
                using (MemoryStream tempMinusStream = new MemoryStream())
                using (XmlWriter writer = XmlWriter.Create(tempMinusStream))
                {
                    // The whole root element is written out, including the attribute edits made
                    // above, not just the DeviceSetting node.
                    writer.WriteRaw(deviceSetting.OuterXml);
                    writer.Flush();

                    tempMinusStream.Position = 0;
                    using (XmlReader reader = XmlReader.Create(tempMinusStream))
                    {
                        // The root name must match the document's root element, or Deserialize
                        // throws and NotAccess_Error is returned.
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(ExGPPW3SettingData), new XmlRootAttribute("GPPW3DeviceSetting"));
                        result = (ExGPPW3SettingData)xmlSerializer.Deserialize(reader);
                    }
                }
            }
            catch (System.Exception)
            {
                result = null;
                return ReadResult.NotAccess_Error;
            }

            return ReadResult.No_Error;
        }

        /// <summary>
        /// GZIPStreamでDecompressを実行します。
        /// </summary>
        /// <param name="filePath">Compress後のファイルのパス</param>
        /// <param name="memStream">圧縮前の情報を格納するMemoryStream</param>
        private void DeCompressZip(string filePath, MemoryStream memStream)
        {
            // Errors here are swallowed, so memStream keeps whatever was copied before the
            // failure. A missing file leaves it empty, and the later XML load then fails with
            // NotAccess_Error.
            try
            {
                using (FileStream fromFileStream =
                    new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (GZipStream zipStream = new GZipStream(fromFileStream, CompressionMode.Decompress))
                    {
                        // Copies in 1024-byte chunks; a 2500-byte payload takes reads of 1024,
                        // 1024 and 452, then a zero read that ends the loop.
                        byte[] bytes = new byte[1024];
                        while (true)
                        {
                            int numRead = zipStream.Read(bytes, 0, bytes.Length);
                            if (numRead == 0)
                            {
                                break;
                            }
                            // Only numRead bytes are written, because the last chunk usually fills
                            // just part of the buffer.
                            memStream.Write(bytes, 0, numRead);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// XmlAttribueのInnerTextを取得します。
        /// </summary>
        /// <param name="parentNode">探索対象のXMLノードのコレクション。</param>
        /// <param name="childName">デバイス名。</param>
        /// <returns>XmlAttribueのInnerText。</returns>
        private string GetXmlAttribute(XmlNode parentNode, string childName)
        {
            // Null inputs give null, which the caller treats the same as an unrecognised value.
            if (parentNode == null || childName == null)
            {
                return null;
            }

            XmlAttribute att = parentNode.Attributes[childName];
            if (att == null)
            {
                return null;
            }

            return att.InnerText;
        }

        /// <summary>
        /// Attributeの値を更新します。
        /// </summary>
        /// <param name="parentNode">探索対象のXMLノードのコレクション。</param>
        /// <param name="childName">デバイス名。</param>
        /// <param name="value">更新対象の値。</param>
        /// <returns>更新できたかどうか。</returns>
        private bool SetXmlAttribute(XmlNode parentNode, string childName, string value)
        {
            if (parentNode == null || childName == null || value == null)
            {
                return false;
            }

            XmlAttribute att = parentNode.Attributes[childName];
            if (att == null)
            {
                return false;
            }

            // The existing attribute is edited in place in the loaded document, which is what the
            // later serialization reads.
            att.InnerText = value;

            return true;
        }
    }
}
