/*
 * Holds a user name and a password. The password is kept as given, but every read of Password
 * returns its MD5 digest as uppercase hex, so anything that builds credentials from it sends the
 * digest.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace program
{
    class RegistrationData
    {
        string _userName, _password;

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Password
        {
            // The digest is recomputed on each read. A null stored password makes the ASCII
            // conversion throw.
            get { return GetMd5Sum(_password); }            
            set { _password = value; }
        }

        private string GetMd5Sum(string str)
        {
            // Convert the input string to a byte array and compute the hash.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(str);
            
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                byte[] hash = md5.ComputeHash(data);
                return ByteArrayToString(hash);
            }
        }

        private string ByteArrayToString(byte[] tmpHash)
        {
            System.Text.StringBuilder sOutput = new System.Text.StringBuilder(tmpHash.Length);
            for (int i=0; i < tmpHash.Length; i++)
                sOutput.Append(tmpHash[i].ToString("X2"));
            return sOutput.ToString();
        }

    }
}
