/*
 * Checks the program's DES, RSA and hash helpers against fixed outputs and round trips.
 */
using System;
using System.Linq;
using System.Text;
using FentaZa.Common;
using Xunit;

namespace FentaZa.Tests
{
    public class CryptoTests
    {
        [Fact]
        public void DesEncryptsCbcToUpperHexAndBack()
        {
            // Key first, then IV, as eight-character strings, matching the openssl line below.
            DESEncryptor des = new DESEncryptor("12345678", "87654321");

            // openssl enc -des-cbc -K 3132333435363738 -iv 3837363534333231 on the UTF-8 bytes
            Assert.Equal("248653C5E01345FD41D108E8782B3741", des.Encrypt("密码 abc"));
            Assert.Equal("密码 abc", des.Decrypt("248653C5E01345FD41D108E8782B3741"));
            // The byte-array constructor decrypts the same text, and lowercase hex is accepted.
            Assert.Equal("密码 abc", new DESEncryptor(Encoding.UTF8.GetBytes("12345678"), Encoding.UTF8.GetBytes("87654321")).Decrypt("248653c5e01345fd41d108e8782b3741"));
        }

        [Fact]
        public void RsaEncryptsWithThePublicExponentAndDecryptsWithThePrivate()
        {
            // A fixed 1024-bit key, under which the first 128-character block below encrypts to a
            // value whose hex form starts with a zero digit.
            string n = "4uAIHzHEMSODxB5hte7tL56368dyuauMhoerD2VPjlJ2kLaaT7oSMzo4r2CNl2I4q41CtN52aVViHBU9bbcdET7PyOmavMQh1TXkuotAJN4Qobb36FWf3TpsIeKTNb48lW6XGH1AdzrqXAb1+i+Xl4JqtXJ/mvv+MO2TqSj5JuU=";
            string d = "uBZiYLVn5RtVGngwfogs6rvVrrn6LA+3iZ1hvq9M20WsMQYJtfFcPTbbseodWZ14MDMB0nLED/oZDoJpgrHXIZTY5Wu1YL0ghGX897bvSqb/uiYT7dHtjuHRYTwdUvJ4Z/pZPB0UPmUoSbp3o5IKuZT7UR6auIjqdrhwQPxQ9oE=";
            FentaZa.Common.RSA helper = new FentaZa.Common.RSA();
            // 8 characters × 16 = 128, then 4 × 32 = 128 more, so the text spans two 128-character
            // blocks, the second made only of multi-byte characters.
            string text = string.Concat(Enumerable.Repeat("abc=037;", 16)) + string.Concat(Enumerable.Repeat("账号密码", 32));

            string cipher = helper.EncryptString(text, "AQAB", n);

            // Each block must give exactly 256 uppercase hex digits, so a block whose value starts
            // with a zero digit must keep it.
            Assert.Matches("^([0-9A-F]{256})+$", cipher);
            // Decryption with d and n works block by block back to the whole text.
            Assert.Equal(text, helper.DecryptString(cipher, d, n));
        }

        [Fact]
        public void HashesGiveLowercaseHex()
        {
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Hash.SHA1("abc"));
            // Digest bytes 4 to 11 of 900150983cd24fb0d6963f7d28e17f72.
            Assert.Equal("3cd24fb0d6963f7d", Hash.Md516("abc"));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Hash.Md5("abc"));
        }
    }
}
