/*
 * Collects static helpers: case-insensitive substring tests, decimal-separator normalisation and
 * DPI-based size scaling. It also reads and writes length-prefixed windows-1251 strings, computes
 * CRC-16 checksums and creates the data and debug folders. The DPI factor is measured once from a
 * temporary control's graphics and cached in _scaleKoef, which GetScaledSize and ScaleKoef share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace MelroTor
{
    public static class DravonixTools
    {
        /// <summary>
        /// True only when every part occurs somewhere in testValue, ignoring case: "Hello
        /// World".Includes("world", "HELLO") is true. A null or empty testValue gives false; a
        /// non-empty one with no parts gives true.
        /// </summary>
        public static bool Includes(this string testValue, params string[] findingParts)
        {
            if (string.IsNullOrEmpty(testValue))
            {
                return false;
            }

            return findingParts.All(x => testValue.IndexOf(x, StringComparison.OrdinalIgnoreCase) != -1);
        }

        /// <summary>
        /// Zero means not yet measured; otherwise DpiX divided by 96.
        /// </summary>
        private static double _scaleKoef;

        public static Encoding Encoding => Encoding.GetEncoding("windows-1251");

        /// <summary>
        /// Rewrites both '.' and ',' to the current culture's decimal separator. With "," as the
        /// separator, "3.14" becomes "3,14"; with ".", "3,14" becomes "3.14". Any other separator
        /// replaces both characters.
        /// </summary>
        public static string CorrectDecimalSeparator(this string correctionString)
        {
            var dis = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
            switch (dis)
            {
                case ",":
                    return correctionString.Replace(".", dis);
                case ".":
                    return correctionString.Replace(",", dis);
                default:
                    return correctionString.Replace(",", dis).Replace(".", dis);
            }
        }

        /// <summary>
        /// The cast truncates: at 144 dpi the factor is 1.5 and 20 becomes 30; at 120 dpi it is
        /// 1.25 and 25 becomes 31 rather than 31.25.
        /// </summary>
        public static int GetScaledSize(int baseSize)
        {
            if (_scaleKoef == 0)
            {
                using (var control = new Control())
                using (var graphics = control.CreateGraphics())
                {
                    _scaleKoef = graphics.DpiX / 96f;
                }
            }

            return (int)(_scaleKoef * baseSize);
        }

        /// <summary>
        /// Measures and caches the factor in the same way when GetScaledSize has not already done
        /// so.
        /// </summary>
        public static double ScaleKoef
        {
            get
            {
                if (_scaleKoef != 0)
                {
                    return _scaleKoef;
                }

                using (var control = new Control())
                using (var graphics = control.CreateGraphics())
                {
                    _scaleKoef = graphics.DpiX / 96f;
                }
                return _scaleKoef;
            }
        }

        public static string ReadDravonixString(this BinaryReader reader)
        {
            // The length is a UInt16 byte count. Above 1000, the string bytes are skipped and a
            // placeholder is returned.
            var length = reader.ReadUInt16();
            if (length > 1000)
            {
                // The bytes are still consumed, so the reader stays positioned at the next field.
                reader.ReadBytes(length);
                Trace.WriteLine("Битая орион строка");
                return "Битая строка";
            }
            
            var retVal = Encoding.GetString(reader.ReadBytes(length));
            // Removes one space from each double space until none is left, collapsing every run:
            // "a   b" becomes "a b".
            while (true)
            {
                var index = retVal.IndexOf("  ", StringComparison.Ordinal);
                if (index < 0) break;
                retVal = retVal.Remove(index, 1);
            }
            return retVal;
        }

        public static void WriteDravonixString(this BinaryWriter writer, string word)
        {
            // windows-1251 uses one byte per char, so the char count equals the byte count that
            // ReadDravonixString reads.
            writer.Write((ushort)word.Length);
            writer.Write(Encoding.GetBytes(word));
        }

        /// <summary>
        /// Writes a ushort count, then each string in the WriteDravonixString format.
        /// </summary>
        public static void Write(this BinaryWriter writer, List<string> words)
        {
            writer.Write((ushort)words.Count);
            foreach (var word in words)
            {
                WriteDravonixString(writer, word);
            }
        }

        public static string ApplicationDataDir => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        /// <summary>
        /// CRC-16 with initial value 0xFFFF, reflected polynomial 0xA001 and no final XOR (the
        /// CRC-16/MODBUS parameters), over the first length bytes. An empty array returns 0xFFFF
        /// unchanged.
        /// </summary>
        public static UInt16 CalcCrc16(byte[] pData, int length)
        {
            ushort crc = 0xFFFF;
            if (pData.Length < 1)
            {
                return crc;
            }

            for (uint i = 0; i < length; i++)
            {
                crc ^= pData[i];
                for (ushort j = 0; j < 8; j++)
                {
                    if ((crc & 1) > 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }

            return crc;
        }

        /// <summary>
        /// Same CRC over the whole array.
        /// </summary>
        public static UInt16 CalcCrc16(this byte[] pData)
        {
            int length = pData.Length;
            ushort crc = 0xFFFF;
            if (pData.Length < 1)
            {
                return crc;
            }

            for (uint i = 0; i < length; i++)
            {
                crc ^= pData[i];
                for (ushort j = 0; j < 8; j++)
                {
                    if ((crc & 1) > 0)
                    {
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                }
            }

            return crc;
        }

        /// <summary>
        /// Also creates the "Dravonix Reader" parent folder. A trailing backslash is always added so
        /// callers can append a file name.
        /// </summary>
        public static string EnsureCreateDataDirectory(string dirName)
        {
            // The folder sits under the machine-wide common application data folder, not the
            // user's profile.
            var dir = Path.Combine(ApplicationDataDir, "Dravonix Reader", dirName);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            if (!dir.EndsWith("\\"))
            {
                return dir + "\\";
            }

            return dir;
        }

        /// <summary>
        /// Resolved against the current working directory, which can differ from the executable's
        /// folder. It is returned without a trailing backslash.
        /// </summary>
        public static string EnsureCreateDebugInfoDirectory()
        {
            var dir = Path.Combine(Environment.CurrentDirectory, "DebugInfo");
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return dir;
        }
    }
}
