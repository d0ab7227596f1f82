/*
 * Writes three keys into two sections of a new ini file, rewrites one key with different case,
 * then checks the values read back and the exact file text.
 */
using System.IO;
using FentaZa.Common;
using Xunit;

namespace FentaZa.Tests
{
    public class IniOperatorTests
    {
        [Fact]
        public void WritesReadsAndReplacesValuesInSections()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "cfg.ini");
            IniOperator ini = new IniOperator(path);
            ini.CreateIniFile();
            ini.WriteIniValue("Network", "ProxyIP", "127.0.0.1");
            ini.WriteIniValue("Network", "ProxyPort", "8888");
            ini.WriteIniValue("Other", "WaitMilliseconds", "500");
            // Section and key match ignoring case, so this replaces ProxyPort's value; the section
            // header keeps its first spelling, but the key takes the new one.
            ini.WriteIniValue("network", "proxyport", "9999");

            Assert.Equal("127.0.0.1", ini.ReadIniValue("Network", "ProxyIP"));
            Assert.Equal("9999", ini.ReadIniValue("Network", "ProxyPort"));
            Assert.Equal("500", ini.ReadIniValue("Other", "WaitMilliseconds"));
            Assert.Equal("", ini.ReadIniValue("Other", "Missing"));
            Assert.Equal("", ini.ReadIniValue("Missing", "ProxyIP"));
            Assert.Equal("[Network]\nProxyIP=127.0.0.1\nproxyport=9999\n[Other]\nWaitMilliseconds=500\n", File.ReadAllText(path));
        }
    }
}
