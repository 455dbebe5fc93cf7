/*
 * Generates random hex strings, hex-encoded MD5 and SHA-256 digests of ASCII text, and a
 * byte-by-byte XOR of two hex strings. Each public method returns lowercase hex with two
 * characters per byte. That means outputs of StrRandom, StrHash and StrHashSHA can go straight
 * into XORByteArrays, which decodes them with StringToByteArray before combining them. The class
 * keeps no state between calls.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace PJLinkTEST4common
{
    /// <summary>
    /// 認証用ハッシュ値の生成と、計算を行うｸﾗｽ
    /// </summary>
    public class Cls_Authority
    {
        /// <summary>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </summary>
        public Cls_Authority()
        { }

        /// <summary>
        /// 乱数取得
        /// </summary>
        /// <param name="nRndMax"></param>
        /// <returns></returns>
        public string StrRandom(int nRndMax)
        {
            // 乱数のバッファを生成
            Byte[] bytRnd = new Byte[nRndMax];
            // 戻り値
            String strRetRnd = "";

            // 乱数を取得
            RNGCryptoServiceProvider Gen = new RNGCryptoServiceProvider();
            // GetNonZeroBytes fills each byte with a value from 1 to 255, so the returned string
            // never contains a "00" pair; nRndMax of 0 gives an empty string, and a negative value
            // throws when the buffer is allocated.
            Gen.GetNonZeroBytes(bytRnd);

            // 取得した乱数文字列に変換
            for (int ind = 0; ind < nRndMax; ind++)
            {
                // Each byte becomes two lowercase hex characters, so the result is 2 × nRndMax
                // long; for example, 4 random bytes give an 8-character string.
                strRetRnd += String.Format("{0:x2}", bytRnd[ind]);
            }
            return strRetRnd;
        }

        /// <summary>
        /// 文字列ﾊｯｼｭ関数（MD5）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string StrHash(string str)
        {
            // CryptographyのMD5オブジェクトを作成
            MD5CryptoServiceProvider cryMd5 = new MD5CryptoServiceProvider();

            // ハッシュ値を求める
            Byte[] bytDst = cryMd5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(str));

            // 結果を返す
            string strRetDst = "";
            // Characters outside ASCII were turned into '?' before hashing. The MD5 digest is 16
            // bytes, so this loop always yields 32 lowercase hex characters.
            for (int n = 0; n < bytDst.GetLength(0); n++)
            {
                strRetDst += bytDst[n].ToString("x2");
            }
            return strRetDst;
        }

        /// <summary>
        /// 文字列ﾊｯｼｭ関数（SHA256）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string StrHashSHA(string str)
        {
            // Same steps as StrHash, but the 32-byte SHA-256 digest gives 64 hex characters.
            SHA256CryptoServiceProvider sha256 = new SHA256CryptoServiceProvider();

            // ハッシュ値を求める
            Byte[] bytDst = sha256.ComputeHash(System.Text.Encoding.ASCII.GetBytes(str));

            // 結果を返す
            string strRetDst = "";
            for (int n = 0; n < bytDst.GetLength(0); n++)
            {
                strRetDst += bytDst[n].ToString("x2");
            }
            return strRetDst;
        }

        /// <summary>
        /// 文字列 → Byte型の配列 変換
        /// </summary>
        /// <param name="hexStr"></param>
        /// <returns></returns>
        private byte[] StringToByteArray(string hexStr)
        {
            // The input must be an even number of hex characters: an odd length makes the last
            // Substring throw, and a non-hex pair makes Convert.ToByte throw.
            byte[] b = new byte[hexStr.Length / 2];

            for (int i = 0; i < hexStr.Length; i += 2)
            {
                // Each pair maps to one byte, upper or lower case alike; for example, "0aFF"
                // becomes {0x0A, 0xFF}.
                b[i / 2] = Convert.ToByte(hexStr.Substring(i, 2), 16);
            }
            return b;
        }

        /// <summary>
        /// byte配列のXOR結果
        /// </summary>
        /// <param name="array1"></param>
        /// <param name="array2"></param>
        /// <returns></returns>
        public string XORByteArrays(string array1, string array2)
        {
            // 配列 → byte型に変換
            byte[] ary1 = StringToByteArray(array1);
            byte[] ary2 = StringToByteArray(array2);

            // The result is cut to the shorter input; XORing a 32-character MD5 hex with a
            // 64-character SHA-256 hex gives 16 bytes, or 32 characters.
            int length = Math.Min(ary1.Length, ary2.Length);
            byte[] xor = new byte[length];
            string strRtn = "";

            for (int i = 0; i < length; i++)
            {
                // Example: 0x0f ^ 0xff = 0xf0, which is appended as "f0".
                xor[i] = (byte)(ary1[i] ^ ary2[i]);
                strRtn += xor[i].ToString("x2");
            }
            return strRtn;
        }
    }
}
