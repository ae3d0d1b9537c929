using System;
using System.Security.Cryptography;
using System.Text;

namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// Encryption of the connection strings kept in the .config files: AES with the key below,
    /// a random IV in front of the cipher text, all written as Base64.
    /// </summary>
    public static class StringExtensao
    {
        private static readonly byte[] chave = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("DrateVio.Virtual.Util.ConnectionString"));

        public static bool IsBase64Encoded(this string pTexto)
        {
            try
            {
                return pTexto.Length > 0 && Convert.FromBase64String(pTexto).Length > 0;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        public static string ConnectionStringEncrypt(this string pTexto)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = chave;
                byte[] texto = Encoding.UTF8.GetBytes(pTexto);
                byte[] cifrado = aes.CreateEncryptor().TransformFinalBlock(texto, 0, texto.Length);
                byte[] resultado = new byte[aes.IV.Length + cifrado.Length];
                aes.IV.CopyTo(resultado, 0);
                cifrado.CopyTo(resultado, aes.IV.Length);
                return Convert.ToBase64String(resultado);
            }
        }

        /// <summary>
        /// Reverses ConnectionStringEncrypt. Text that it did not write throws.
        /// </summary>
        public static string TextDecrypt(this string pTexto)
        {
            byte[] dados = Convert.FromBase64String(pTexto);
            using (Aes aes = Aes.Create())
            {
                aes.Key = chave;
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(dados, iv, iv.Length);
                aes.IV = iv;
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(dados, iv.Length, dados.Length - iv.Length));
            }
        }
    }
}
