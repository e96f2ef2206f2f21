// Stand-in for Microsoft.International.Converters.PinYinConverter, which no registry here
// serves. ChineseChar looks a character up in the Mandarin readings (kMandarin) of Debian's
// unicode-data and gives them as capitals with a trailing tone digit: 中 gives ZHONG1.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.BZip2;

namespace Microsoft.International.Converters.PinYinConverter
{
    public class ChineseChar
    {
        public static string ReadingsFile = "/usr/share/unicode/Unihan_Readings.txt.bz2";

        private static Dictionary<char, string[]> readings;
        private static readonly object readingsLock = new object();

        public ChineseChar(char ch)
        {
            string[] found;
            if (!Readings().TryGetValue(ch, out found))
                throw new NotSupportedException(string.Format("not a Chinese character: {0}", ch));
            Pinyins = new ReadOnlyCollection<string>(found);
        }

        public ReadOnlyCollection<string> Pinyins { get; private set; }

        private static Dictionary<char, string[]> Readings()
        {
            lock (readingsLock)
            {
                if (readings != null) return readings;
                Dictionary<char, string[]> table = new Dictionary<char, string[]>();
                // The table is read from ReadingsFile on first use, so a missing file throws here.
                // The real converter carries its data inside the library and needs no file.
                using (Stream bz = new BZip2InputStream(File.OpenRead(ReadingsFile)))
                using (StreamReader reader = new StreamReader(bz, Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // U+4E2D	kMandarin	zhōng zhòng
                        string[] cols = line.Split('\t');
                        if (cols.Length < 3 || cols[1] != "kMandarin") continue;
                        int code = Convert.ToInt32(cols[0].Substring(2), 16);
                        if (code > 0xFFFF) continue;
                        string[] marks = cols[2].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        table[(char)code] = Array.ConvertAll(marks, ToneDigit);
                    }
                }
                readings = table;
                return readings;
            }
        }

        private const string Marked = "āáǎàēéěèīíǐìōóǒòūúǔùǖǘǚǜ";
        private const string Plain = "aeiouv";

        /// <summary>zhòng gives ZHONG4, lǜ gives LV4, and a syllable without a mark tone 5.</summary>
        internal static string ToneDigit(string syllable)
        {
            StringBuilder sb = new StringBuilder();
            int tone = 5;
            foreach (char c in syllable)
            {
                int i = Marked.IndexOf(c);
                if (i >= 0)
                {
                    sb.Append(Plain[i / 4]);
                    tone = i % 4 + 1;
                }
                else
                    sb.Append(c == 'ü' ? 'v' : c);
            }
            return sb.ToString().ToUpperInvariant() + tone;
        }
    }
}
