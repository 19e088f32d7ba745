using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using System.Text;
using Crestron.SimplSharp.Cryptography;

namespace SolneVia
{

    public class LicenseRequest {
        public LicenseRequest() {
            

        }
        /// <summary>
        /// checks for Request License File, creates Request License File if it doesn't exist
        /// </summary>
        public void createRequestLicenseFile()
        {
            //Since pathfinder the "full path" to file is relative to the active project
            string getRequestLicenseFileFullName = "\\User\\" + "RequestLicense" + ".pau";
            if(File.Exists(getRequestLicenseFileFullName) == false){
                using(var license = File.Create(getRequestLicenseFileFullName)){	
                }
            }
        }
        /// <summary>
        /// removes the dots from the mac address
        /// </summary>
        /// <param name="mac"></param>
        /// <returns></returns>
        public string MacRemoveDots(string mac)
        {
            //strip dots out and replace with Nothing
            string macWithDots = mac.Replace(":", "");
            return macWithDots;
        }
        /// <summary>
        /// gets the mac address of the controller
        /// </summary>
        /// <returns></returns>
        public string GetMacAddr()
        {
            //get the MAC address of the controller create request license file
            string getMacAddress = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.GET_MAC_ADDRESS, 0);
            return getMacAddress;
        }

        /// <summary>
        /// creates an MD5 Hash of the string
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string CreateMD5(string input)
        {

            //use MD5 to obfuscate the mac address
            using (MD5 mdFiveHash = MD5.Create())
            {
                // ASCII turns any non-ASCII character into '?', so such inputs can hash the same.
                byte[] asciiGetBytes = Encoding.ASCII.GetBytes(input); //convert the input string to a byte array
                
                byte[] data = mdFiveHash.ComputeHash(asciiGetBytes); //computer the hash value of the provided byte array
                var sb = new StringBuilder(); //capture the hash value as a string
                //convert each byte to it's hexadecimal representation
                for(int i = 0; i < data.Length; i++)
                {
                    // "X2" gives two uppercase hex digits per byte, so the 16-byte digest becomes
                    // 32 characters.
                    sb.Append(data[i].ToString("X2"));
                }
                
                return sb.ToString(); //return hash value
            }
            
        }

       
        /// <summary>
        /// writes file
        /// </summary>
        /// <param name="fContent"></param>
        /// 
        public void writeToHashedFile(string fContent)
        {
            //create the request license file and set the file name
            string licenseFileName = "\\User\\" + "RequestLicense" + ".pau";
            LicenseRequest licenseReq = new LicenseRequest();
            
            if(File.Exists(licenseFileName) == false) {
                licenseReq.createRequestLicenseFile();
            }
            else 
            {
                // FileMode.Create truncates the file, so an earlier hash is replaced, not appended
                // to.
                using(FileStream fs = new FileStream(licenseFileName, FileMode.Create)) {
                    //if write() doesn't write to the file with encoding, returns files saved with NULL padding
                    fs.Write(fContent, Encoding.UTF8);
                }
            }
            
            

        }
        /// <summary>
        /// obfuscates the MD5 hash for a more secure license file
        /// </summary>
        /// <param name="hash"></param>
        /// <returns></returns>
        public static string obfuscateHash(string hash)
        {
            //left shitft the md5 hash to obfuscate it for authenticating the license file
            string rotatetHash = "";
            //hash 32 char, length 32 -> 0-31, 32 char, length 32 -> 0-31
            byte[] asciiHash = Encoding.ASCII.GetBytes(hash);
            
            //Copy the hash array of chars in order to a string array
            int i = 0, c = 0;
            string chars = "";
            string[] hash_blocks = new string[8];
            // i takes 0, 4, ... 28, giving eight blocks of four bytes, so hash must be at least 32
            // ASCII characters, as CreateMD5 returns. A shorter hash throws on indexing.
            while (i < 29)
            {
                for (int j = 0; j < 4; j++) {
                    // Each byte is written as its decimal value plus a dash, so "0A1B" becomes
                    // "48-65-49-66-".
                    chars += asciiHash[i + j] + "-";
                }
                hash_blocks[c] = chars;
                chars = "";
                c++;
                i = i + 4;
            }
            // Only the last block loses its trailing dash, so the joined string keeps a dash
            // between blocks but none at the end.
            hash_blocks[hash_blocks.Length-1] = hash_blocks[hash_blocks.Length-1].TrimEnd('-');

            RotateLeft(Encoding.ASCII.GetBytes(hash_blocks.ToString()));
            var sh = new StringBuilder();
            for (i = 0; i < hash_blocks.Length; i++)
            {
                sh.Append(hash_blocks[i]);
            }
            rotatetHash = sh.ToString();
            return rotatetHash;
        }
        /// <summary>
        /// performs bit shifting and loops it around to the first index.
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static bool ShiftLeft(byte[] bytes)
        {
            bool wrap = false;

            for (int i = 0; i < bytes.Length; i++)
            {
                // Each byte's top bit is carried into the low bit of the byte before it, and byte
                // 0's top bit is returned for the caller to wrap.
                bool wrapBit = ((bytes[i] & 0x80) > 0);

                if (i > 0)
                {
                    if (wrapBit)
                    {
                        bytes[i - 1] |= 0x01;     // wrap MSB if needed
                    }
                }
                else
                {
                    wrap = wrapBit;
                }

                bytes[i] <<= 1; //left shit operator 
            }

            return wrap;
        }
        /// <summary>
        /// rotates the bytes left and loops the last index bit back to the first index
        /// </summary>
        /// <param name="bytes"></param>
        public static void RotateLeft(byte[] bytes)
        {
            bool wrap = ShiftLeft(bytes);

            // Putting byte 0's top bit into the last byte makes a one-bit rotation of the whole
            // array. {0x80, 0x01} becomes {0x00, 0x03}. An empty array returns false and is left
            // untouched.
            if (wrap)
            {
                bytes[bytes.Length - 1] |= 0x01;     // wrap MSB if needed
            }
        }
        /// <summary>
        /// checks the License prior to run
        /// </summary>
        /// <returns></returns>
        public int LicenseCheck()
        {
            int licenseChk = 0; //return variable check status 1-valid, 0 - invalid
            LicenseRequest createRequestLic = new LicenseRequest();

            // These paths must match the ones built in createRequestLicenseFile and
            // writeToHashedFile.
            string getRequestLicenseFileFullName = "\\User\\" + "RequestLicense" + ".pau";
            string getLicenseFileFullName = "\\User\\" + "License" + ".pau";

            if(File.Exists(getRequestLicenseFileFullName) == false)
            {
                //create licnese request file on first run
                createRequestLic.createRequestLicenseFile();
                //write the md5 hash of the mac to the associated license request file
                string getMacAddress = GetMacAddr();
                string macWithDotsRemoved = MacRemoveDots(getMacAddress);
                // The request file was created just above, so writeToHashedFile takes its write
                // branch. If it were still missing, that method would only create an empty file.
                createRequestLic.writeToHashedFile(createRequestLic.CreateMD5(macWithDotsRemoved));
                licenseChk = 0;
                if(File.Exists(getLicenseFileFullName) == false)
                {
                    licenseChk = 0;
                }

            }
            else
            {
                //request license file exists
                string compareLicenseHash = obfuscateHash(createRequestLic.readFromFile(getRequestLicenseFileFullName));
                // A missing License.pau gives null, which the null test on the next line turns
                // into a failed check rather than an exception.
                string readLicenseFile = File.Exists(getLicenseFileFullName) ? createRequestLic.readFromFile(getLicenseFileFullName) : null;
                if(readLicenseFile != null && readLicenseFile.Equals(compareLicenseHash))
                {
                    licenseChk = 1;
                }
            }
            return licenseChk;
        }

        /// <summary>
        /// reads the first line of a file and returns it as a string.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string readFromFile(string path)
        {
            using(var file = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                StreamReader sr = new StreamReader(file);
                // An empty file returns null here.
                string readFileLine = sr.ReadLine();
                return readFileLine;
            }
        }
        
    }
}
