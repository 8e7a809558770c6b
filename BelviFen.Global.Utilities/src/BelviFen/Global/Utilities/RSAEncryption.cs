/*
 * Encrypts and decrypts with RSA in two independent ways. Encrypt and Decrypt take the key as an
 * XML string and move UTF-16 text through Base64 with PKCS#1 v1.5 padding, using the private
 * RSAEncrypt and RSADecrypt helpers. The public RSAEncrypt and RSADecrypt overloads instead use a
 * named key container with OAEP padding, so output from one pair cannot be read by the other.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Drawing.Imaging;

namespace BelviFen.Global.Utilities
{
    public class RSAEncryption
    {

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="base64code"></param>
        /// <returns></returns>
        public static string Decrypt(string base64code,string privateKey)
        {
            try
            {
                System.Text.UnicodeEncoding ByteConverter = new System.Text.UnicodeEncoding();
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();

                // privateKey must hold the private parameters, since ExportParameters(true) throws
                // without them. Every failure is printed to the console and gives an empty string.
                RSA.FromXmlString(privateKey);

                byte[] DataToDecrypt = Convert.FromBase64String(base64code);
                // When the helper returns null after a CryptographicException, GetString throws,
                // and the outer catch turns that into an empty string.
                byte[] Decrypted = RSADecrypt(DataToDecrypt, RSA.ExportParameters(true), false);

                return ByteConverter.GetString(Decrypted);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="toEncryptString"></param>
        /// <returns></returns>
        public static string Encrypt(string toEncryptString, string punlicKey)
        {
            try
            {
                System.Text.UnicodeEncoding ByteConverter = new System.Text.UnicodeEncoding();

                // Text becomes UTF-16 bytes, two per character. PKCS#1 v1.5 limits the input to
                // the modulus length minus 11 bytes, so a 1024-bit key takes at most 117 bytes,
                // which is 58 characters.
                byte[] DataToEncrypt = ByteConverter.GetBytes(toEncryptString);
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();


                RSA.FromXmlString(punlicKey);

                // Only the public parameters are exported, so a public-only XML key is enough. A
                // null result from the helper makes ToBase64String throw, and the catch turns that
                // into an empty string.
                byte[] Encrypted = RSAEncrypt(DataToEncrypt, RSA.ExportParameters(false), false);
                return Convert.ToBase64String(Encrypted);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return "";
            }
        }

        /// <summary>
        /// Imports the given parameters into a new provider and encrypts. A CryptographicException
        /// is printed and turned into null, while other exceptions reach the caller.
        /// </summary>
        private static byte[] RSAEncrypt(byte[] DataToEncrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                //创建一个新的RSA加密解密对象 
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                //Import the RSA Key information. This only needs
                //toinclude the public key information.
                RSA.ImportParameters(RSAKeyInfo);

                //加密数据 
                return RSA.Encrypt(DataToEncrypt, DoOAEPPadding);
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);

                return null;
            }
        }

        /// <summary>
        /// Works like RSAEncrypt but decrypts, so RSAKeyInfo needs the private parameters. Failures
        /// are printed and return null.
        /// </summary>
        private static byte[] RSADecrypt(byte[] DataToDecrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                //创建一个新的RSA加密解密对象 
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                //Import the RSA Key information. This needs to include the private key information.
                RSA.ImportParameters(RSAKeyInfo);

                //解密数据 
                return RSA.Decrypt(DataToDecrypt, DoOAEPPadding);
            }
            catch (CryptographicException e)
            {
                Console.WriteLine(e.Message);

                return null;
            }
        }

        /// <summary> 
        /// RSA解密 
        /// </summary> 
        /// <param name="s">数据</param> 
        /// <param name="key">唯一的KEY</param> 
        /// <returns>String</returns> 
        public static byte[] RSADecrypt(string s, string key)
        {
            if (string.IsNullOrEmpty(s))
                throw new ArgumentException("An empty string value cannot be encrypted.");
            if (string.IsNullOrEmpty(key))
                throw new ArgumentException("Cannot decrypt using an empty key. Please supply a decryption key.");

            CspParameters cspParams = null;
            RSACryptoServiceProvider rsaProvider = null;
            byte[] inputBuffer = null;
            byte[] dtResult = null;

            cspParams = new CspParameters();
            // The key pair lives in the container named by key and is persisted, so RSAEncrypt and
            // RSADecrypt given the same name on the same machine use one key pair. A name with no
            // existing container gets a newly generated key.
            cspParams.KeyContainerName = key;

            rsaProvider = new RSACryptoServiceProvider(cspParams) { PersistKeyInCsp = true };

            // Input is hyphen-separated hex bytes, the format BitConverter.ToString produces; for
            // example, "0A-FF" gives {0x0A, 0xFF}. A non-hex part throws FormatException, and no
            // exception in this method is caught.
            string[] decryptwords = s.Split(new string[] { "-" }, StringSplitOptions.None);
            inputBuffer = Array.ConvertAll(decryptwords, new Converter<string, byte>((words) => {
                return Convert.ToByte(byte.Parse(words, System.Globalization.NumberStyles.HexNumber));
            }));

            dtResult = rsaProvider.Decrypt(inputBuffer, true);

            //返回解密后的byte数组 byte[] output
            return dtResult;
        } 

    
        /// <summary> 
        /// RSA加密 
        /// </summary> 
        /// <param name="s">数据</param> 
        /// <param name="key">唯一的KEY</param> 
        /// <returns>String</returns> 
        public static byte[] RSAEncrypt(string s, string key)
        {
            if (string.IsNullOrEmpty(s))
                throw new ArgumentException("An empty string value cannot be encrypted.");
            if (string.IsNullOrEmpty(key))
                throw new ArgumentException("Cannot encrypt using an empty key. Please supply an encryption key.");
            CspParameters cspParams = null;
            RSACryptoServiceProvider rsaProvider = null;
            byte[] inputBuffer = null;
            byte[] dtResult = null;

            cspParams = new CspParameters();
            cspParams.KeyContainerName = key;
            rsaProvider = new RSACryptoServiceProvider(cspParams) { PersistKeyInCsp = true };
            inputBuffer = System.Text.Encoding.UTF8.GetBytes(s);
            // Passing true selects OAEP padding, which with SHA-1 limits the UTF-8 input to the
            // modulus length minus 42 bytes, or 86 bytes for a 1024-bit key. The raw ciphertext
            // bytes are returned.
            dtResult = rsaProvider.Encrypt(inputBuffer, true);

            return dtResult;
        }
      
    }
}
