/*
 * Wraps RijndaelManaged symmetric encryption for strings and byte arrays, using a key and IV fixed
 * per instance. The instance methods forward to static overloads that build a new cipher on every
 * call. Text is UTF-8 encoded before encryption and ciphertext travels as Base64, so
 * Decrypt(string) reverses Encrypt(string) only when both use the same key and IV. The byte-array
 * overload returns Base64 text inside a stream, not raw cipher bytes.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace PRINETOR.Utils
{
   public class Encryption
    {
        private byte[] _key;
        private byte[] _iv;
        public Encryption()
        {
            // Placeholder key and IV; supply the application's own values.
            _key = new byte[32];
            _iv = new byte[16];
        }

        /// <summary>
        /// Keeps the caller's arrays as given. Their lengths must suit Rijndael (a 16, 24 or 32
        /// byte key and a 16 byte IV for the default 128-bit block), or the Key and IV setters in
        /// the static methods throw CryptographicException.
        /// </summary>
        public Encryption(byte[] key, byte[] iv)
        {
            _key = key;
            _iv = iv;
        }
        public byte[] Key
        {
            get { return _key; }
        }
        public byte[] IV
        {
            get { return _iv; }
        }
        public string Encrypt(string value)
        {


            return Encryption.Encrypt(_key, _iv, value);
        }
        public MemoryStream Encrypt(byte[] value)
        {


            return Encryption.Encrypt(_key, _iv, value);
        }
        public string Decrypt(string value)
        {
            return Encryption.Decrypt(_key, _iv, value);
        }



        public static string Encrypt(byte[] key, byte[] iv, string value)
        {
            // Null or empty input returns an empty string instead of ciphertext.
            if (string.IsNullOrEmpty(value) || value == null)
            {
                return "";
            }
            UTF8Encoding textConverter = new UTF8Encoding();

            // Declare variables
            RijndaelManaged _Rijndael = new RijndaelManaged();
            _Rijndael.Key = key;
            _Rijndael.IV = iv;

            //Create an encryptor
            ICryptoTransform encryptor = _Rijndael.CreateEncryptor(_Rijndael.Key, _Rijndael.IV);

            //create a the memory stream for encypting

            MemoryStream msEncrypt = new MemoryStream();

            // Create a CryptoStream using the MemoryStream and the encryptor
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

            // Convert the string to an array of bytes to encrypt
            byte[] bEncrypt = textConverter.GetBytes(value);

            // Pass the byte array to the CryptoStream to Encrypt
            csEncrypt.Write(bEncrypt, 0, bEncrypt.Length);
            // FlushFinalBlock writes the PKCS7-padded last block; without it the end of the data
            // is lost. For "abc", the 3 UTF-8 bytes pad to one 16-byte block, which becomes 24
            // Base64 characters.
            csEncrypt.FlushFinalBlock();

            string strOut = Convert.ToBase64String(msEncrypt.ToArray());

            return strOut;
        }

        public static MemoryStream Encrypt(byte[] Key, byte[] IV, byte[] value)
        {

            // Null or empty input returns null, whereas the string overload returns an empty
            // string.
            if(value == null || value.Length==0)
            {
                return null;
            }
            
            // Declare variables
            RijndaelManaged _Rijndael = new RijndaelManaged();
            _Rijndael.Key = Key;
            _Rijndael.IV = IV;

            //Create an encryptor
            ICryptoTransform encryptor = _Rijndael.CreateEncryptor(_Rijndael.Key, _Rijndael.IV);

            //create a the memory stream for encypting

            using (MemoryStream outStream = new MemoryStream())
            {


                // Create a CryptoStream using the MemoryStream and the encryptor
                CryptoStream csEncrypt = new CryptoStream(outStream, encryptor, CryptoStreamMode.Write);



                csEncrypt.Write(value, 0, value.Length);
                csEncrypt.FlushFinalBlock();


                string strOut = Convert.ToBase64String(outStream.ToArray());


                // The cipher bytes are re-encoded as Base64 text in a new stream that the caller
                // owns; the using block disposes only outStream.
                MemoryStream inStream = new MemoryStream();
                StreamWriter strWriter = new StreamWriter(inStream);

                strWriter.Write(strOut);
                strWriter.Flush();

                // Rewinds the stream so the caller reads from the first character.
                inStream.Position = 0;

                return inStream;
            }
        }


        public static string Decrypt(byte[] key, byte[] iv, string value)
        {
            if (string.IsNullOrEmpty(value) || value == null)
            {
                return "";
            }
            RijndaelManaged _Rijndael = new RijndaelManaged();
            _Rijndael.Key = key;
            _Rijndael.IV = iv;
            ICryptoTransform decryptor = _Rijndael.CreateDecryptor(_Rijndael.Key, _Rijndael.IV);

            UTF8Encoding textConverter = new UTF8Encoding();

            byte[] bInput = Convert.FromBase64String(value);
            // The buffer is one byte longer than the ciphertext, which holds at least as many
            // bytes as the plaintext because padding only adds bytes. Unused buffer bytes stay
            // zero.
            byte[] bOutput = new byte[bInput.Length + 1];


            MemoryStream msDecrypt = new MemoryStream(bInput);
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

            csDecrypt.Read(bOutput, 0, bOutput.Length);

            string strOut = textConverter.GetString(bOutput);

            // Removes the zero bytes left around the plaintext. For "abc", 16 cipher bytes decrypt
            // into a 17-byte buffer: 3 bytes are filled and 14 zeros are trimmed.
            return strOut.Trim('\0');

        }
    }
}
