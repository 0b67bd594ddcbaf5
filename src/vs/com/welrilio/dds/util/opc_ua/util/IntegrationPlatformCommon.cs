using System;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace vs.com.welrilio.dds.util.opc_ua.util
{
    public static class IntegrationPlatformCommon
    {
        public static string GetLocalIp()
        {
            // Returns the first IPv4 address in DNS order, or an empty string if the host has
            // none.
            string hostName = Dns.GetHostName(); //Retrive the Name of HOST  
            string localIp = string.Empty;
            //Get the IP  
            IPAddress[] addressList = Dns.GetHostEntry(hostName).AddressList;
            foreach (IPAddress ipaddress in addressList)
            {
                if (ipaddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIp = ipaddress.ToString();
                    break;
                }
            }

            return localIp;
        }


        /// <summary>
        /// Hashes the UTF-8 bytes of input. A null input throws from GetBytes. The result is always
        /// 32 characters.
        /// </summary>
        public static string CreateMD5(string input)
        {
            // Use input string to calculate MD5 hash
            using (MD5 md5 = MD5.Create())
            {
                return GetMd5Hash(md5, input);
            }
        }

        private static string GetMd5Hash(MD5 md5Hash, string input)
        {

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" gives two lowercase hex digits per byte, so 0x0A becomes "0a" and 16 bytes
                // become 32 characters.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
    }
}
