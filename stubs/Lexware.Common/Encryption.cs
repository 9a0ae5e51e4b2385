// Stand-in for Lexware's library Lexware.Common (Lexware itself is not on this machine): the
// password encoding that LanreVik's config and DortaNex's ODBC layer use. A reversible encoding of
// its own, not Lexware's.
using System;
using System.Text;

namespace Lexware.Common
{
    public static class Encryption
    {
        private const byte m_bKEY = 0x5A;

        public static string EncodeString(string i_sString)
        {
            byte[] baData = Encoding.UTF8.GetBytes(i_sString);
            for (int i = 0; i < baData.Length; i++)
            {
                baData[i] ^= (byte)(m_bKEY + i);
            }
            return Convert.ToBase64String(baData);
        }

        public static string DecodeString(string i_sString)
        {
            byte[] baData = Convert.FromBase64String(i_sString);
            for (int i = 0; i < baData.Length; i++)
            {
                baData[i] ^= (byte)(m_bKEY + i);
            }
            return Encoding.UTF8.GetString(baData);
        }
    }
}
