using System;
using System.Security.Cryptography;
using System.Text;

namespace Telbezo.Palplus.Base.Cryptography
{
    /// <summary>
    /// MD5 hashes given as a Guid, e.g. to derive a token from a client id and a secret.
    /// </summary>
    public static class MD5Helper
    {
        /// <summary>
        /// Hashes the bytes of the id followed by the UTF-8 bytes of the text; the 16 bytes of the
        /// hash make the Guid.
        /// </summary>
        public static Guid CalculateMD5HashAsGuid(Guid id, string text)
        {
            var idBytes = id.ToByteArray();
            var textBytes = Encoding.UTF8.GetBytes(text ?? string.Empty);
            var data = new byte[idBytes.Length + textBytes.Length];
            Buffer.BlockCopy(idBytes, 0, data, 0, idBytes.Length);
            Buffer.BlockCopy(textBytes, 0, data, idBytes.Length, textBytes.Length);
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(data));
            }
        }
    }
}
