/*
 * Checks the licence request the library writes into the temporary user folder. With no licence
 * there, LicenseCheck returns 0, and the request file holds the uppercase hex MD5 of the ASCII MAC
 * address with its colons removed.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using SolneVia;
using Xunit;

namespace Tests
{
    [Collection("User folder")]
    public class LicenseRequestTests : UserFolderTests
    {
        /// <summary>
        /// Reads the file that LicenseCheck leaves in this test's own folder.
        /// </summary>
        private string Request() { return File.ReadAllText(Path.Combine(folder, "RequestLicense.pau")); }

        [Fact]
        public void FirstRunWritesTheRequestAsTheMd5OfTheMacAndFails()
        {
            LicenseRequest licence = new LicenseRequest();
            Assert.Equal(0, licence.LicenseCheck());
            string mac = licence.GetMacAddr().Replace(":", "");
            Assert.Equal(Convert.ToHexString(MD5.HashData(Encoding.ASCII.GetBytes(mac))), Request());
        }

        [Fact]
        public void WithTheRequestPresentAndNoLicenceItFails()
        {
            LicenseRequest licence = new LicenseRequest();
            licence.LicenseCheck();
            string request = Request();
            // The second check still returns 0 and leaves the request written by the first one as
            // it was.
            Assert.Equal(0, licence.LicenseCheck());
            Assert.Equal(request, Request());
        }

        [Fact]
        public void HashHelpersGiveTheirResults()
        {
            LicenseRequest licence = new LicenseRequest();
            Assert.Equal("D41D8CD98F00B204E9800998ECF8427E", licence.CreateMD5(""));
            // MacRemoveDots only drops the colons and keeps the case and order of the hex pairs.
            Assert.Equal("001122AABBCC", licence.MacRemoveDots("00:11:22:AA:BB:CC"));
            Assert.Equal("68-52-49-68-56-67-68-57-56-70-48-48-66-50-48-52-69-57-56-48-48-57-57-56-69-67-70-56-52-50-55-69",
                LicenseRequest.obfuscateHash("D41D8CD98F00B204E9800998ECF8427E"));
        }
    }
}
