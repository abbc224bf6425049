using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace RazorAdministrationTool
{
    /// <summary>
    /// Blowfish in ECB mode, as the version-5 password file is enciphered.
    /// </summary>
    class Blowfish
    {
        private readonly BlowfishEngine engine = new BlowfishEngine();

        public Blowfish(byte[] key)
        {
            engine.Init(false, new KeyParameter(key));
        }

        /// <summary>
        /// Deciphers the first length bytes of data in place, 8-byte block by block.
        /// </summary>
        public void Decipher(byte[] data, int length)
        {
            for (int i = 0; i + 8 <= length; i += 8)
                engine.ProcessBlock(data, i, data, i);
        }
    }
}
