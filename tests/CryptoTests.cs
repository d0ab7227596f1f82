using System;
using System.Security.Cryptography;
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
            DESEncryptor des = new DESEncryptor("12345678", "87654321");

            // openssl enc -des-cbc -K 3132333435363738 -iv 3837363534333231 on the UTF-8 bytes
            Assert.Equal("248653C5E01345FD41D108E8782B3741", des.Encrypt("密码 abc"));
            Assert.Equal("密码 abc", des.Decrypt("248653C5E01345FD41D108E8782B3741"));
            Assert.Equal("密码 abc", new DESEncryptor(Encoding.UTF8.GetBytes("12345678"), Encoding.UTF8.GetBytes("87654321")).Decrypt("248653c5e01345fd41d108e8782b3741"));
        }

        [Fact]
        public void RsaEncryptsWithThePublicExponentAndDecryptsWithThePrivate()
        {
            RSAParameters key;
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
                key = rsa.ExportParameters(true);
            string n = Convert.ToBase64String(key.Modulus);
            FentaZa.Common.RSA helper = new FentaZa.Common.RSA();

            string cipher = helper.EncryptString("账号=abc;密码=123", Convert.ToBase64String(key.Exponent), n);

            Assert.Matches("^[0-9A-F]{200,256}$", cipher);
            Assert.Equal("账号=abc;密码=123", helper.DecryptString(cipher, Convert.ToBase64String(key.D), n));
        }

        [Fact]
        public void HashesGiveLowercaseHex()
        {
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Hash.SHA1("abc"));
            // Digest bytes 4 to 11 of 900150983cd24fb0d6963f7d28e17f72.
            Assert.Equal("3cd24fb0d6963f7d", Hash.Md516("abc"));
            // Each byte is written without a leading zero: 90 01 50 ... gives 90150...
            Assert.Equal("90150983cd24fb0d6963f7d28e17f72", Hash.Md5("abc"));
        }
    }
}
