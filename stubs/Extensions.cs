// Stand-in for the byte and string extension helpers of the code helper libraries that the project
// used (not served by any registry here). They live in namespace System so that every file that
// calls them sees them.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace System
{
    public static class BytesExtensions
    {
        /// <summary>"0103" to bytes; throws on a character that is no hex digit or an odd count.</summary>
        public static byte[] HexStringToBytes(this string hex)
        {
            if (hex.Length % 2 != 0) throw new FormatException("odd number of hex digits");
            return Enumerable.Range(0, hex.Length / 2).Select(i => byte.Parse(hex.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier)).ToArray();
        }

        /// <summary>Each byte through string.Format(format, b), joined.</summary>
        public static string ToHexString(this IEnumerable<byte> bytes, string format)
        {
            return string.Concat(bytes.Select(b => string.Format(format, b)));
        }

        public static byte[] GetBytes(this string text, string encodingName)
        {
            return Encoding.GetEncoding(encodingName).GetBytes(text);
        }

        public static string EncodeToString(this byte[] bytes, string encodingName)
        {
            return Encoding.GetEncoding(encodingName).GetString(bytes);
        }

        /// <summary>The text cut into pieces of length characters; the last may be shorter.</summary>
        public static IEnumerable<string> Slice(this string text, int length)
        {
            for (int i = 0; i < text.Length; i += length) yield return text.Substring(i, Math.Min(length, text.Length - i));
        }
    }
}
