/*
 * Fills OEMInfo.Current with built-in branding values, then, if a file named "oem" exists,
 * replaces them with values read from it. The file text is decrypted by the RSA helper using the
 * fixed _e and _n values, the resulting XML is deserialized into an OEMInfo, and each field is
 * Base64-decoded. Any exception on that path is logged and leaves the defaults in place, because
 * Current is overwritten only after every step has succeeded.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using FentaZa.Common;
using FentaZa.Taobao.Common;

namespace FentaZa.Taobao.p4pCrowd.Helpers
{
    /// <summary>
    /// .net3.5以上
    /// OEM操作帮助类
    /// </summary>
    class OEMHelper
    {
        /// <summary>
        /// 加载OEM信息
        /// </summary>
        internal static void GetOemInfo()
        {
            // Defaults are written first, so Current is fully populated even when no file exists
            // or loading it fails.
            OEMInfo.Current.Id = "1";
            OEMInfo.Current.SoftName = "直通车助手";
            OEMInfo.Current.HomePage = "http://www.softstudio.example/";
            OEMInfo.Current.UpdateUrl = "http://www.softstudio.example/update/p4p/p4pv3.php?isnew=true";
            OEMInfo.Current.HelpUrl = "http://www.softstudio.example/p4p/help/";
            OEMInfo.Current.Company = "蓝天科技出品(www.softstudio.example)";

            // The relative name resolves against the process's current working directory.
            if (File.Exists("oem"))
            {
                try
                {
                    //读取文件内容
                    string fileContent = "";
                    // FileShare.ReadWrite lets this read succeed while another handle has the file
                    // open for writing.
                    using (FileStream fs = File.Open("oem", FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs, Encoding.Default))
                        {
                            fileContent = sr.ReadToEnd();
                        }
                    }
                    RSA rsa = new RSA();
                    // The decrypted text must be OEMInfo XML; the key values passed here must
                    // match those the oem file was produced with.
                    string content = rsa.DecryptString(fileContent, _e, _n);

                    Encoding serEncoding = Encoding.Default;
                    MemoryStream ms = new MemoryStream();
                    XmlTextWriter xmlSerWriter = new XmlTextWriter(ms, serEncoding);
                    // WriteRaw copies the text into the stream unchanged, and Position is reset to
                    // 0 so the reader starts at the beginning.
                    xmlSerWriter.WriteRaw(content);
                    xmlSerWriter.Flush();
                    ms.Position = 0;
                    XmlSerializer serializer = new XmlSerializer(typeof(OEMInfo));
                    // DTDs are prohibited and no resolver is set, so a DTD in the content makes
                    // deserialization throw and no external resources are fetched.
                    XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    OEMInfo info = (OEMInfo)serializer.Deserialize(XmlReader.Create(ms, readerSettings));
                    xmlSerWriter.Close();
                    ms.Close();
                    //用base64解密
                    info.Id = StringHelper.Base64Decode(info.Id);
                    info.SoftName = StringHelper.Base64Decode(info.SoftName);
                    info.HomePage = StringHelper.Base64Decode(info.HomePage);
                    info.HelpUrl = StringHelper.Base64Decode(info.HelpUrl);
                    info.UpdateUrl = StringHelper.Base64Decode(info.UpdateUrl);
                    info.Company = StringHelper.Base64Decode(info.Company);
                    //存储
                    OEMInfo.Current.Id = info.Id;
                    OEMInfo.Current.SoftName = info.SoftName;
                    OEMInfo.Current.HomePage = info.HomePage;
                    OEMInfo.Current.UpdateUrl = info.UpdateUrl;
                    OEMInfo.Current.HelpUrl = info.HelpUrl;
                    OEMInfo.Current.Company = info.Company;
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the caller gets no signal that the file was ignored.
                    Logger.LogException(ex);
                }
            }
        }

        private static string _e = "AQAB";
        private static string _n = "rdiO+no9MqpCUTGP1gnI4rueg/NtEEP+SDKPQMGkoNGedeHStNSCUgbe1/iIedGAgZH7ohZy29CM/HJQE5R+cLsj2jPLN0vTkoBJkyp+MXtKNrJDVF5GUA63HTgNbl/HCydECbgGft5YKBG4oVBFjayb0UuPVuAoOWmTrB/6mo8=";
    }
}
