using System;
using System.IO;

namespace Rfid.Tests
{
    /// <summary>
    /// The tags in the reader's field: the file that DL880_TAGS names, or no reader at all.
    /// </summary>
    static class Reader
    {
        static readonly string TagsFile = Path.Combine(Path.GetTempPath(), "rfid-tests-tags.txt");

        public static void Field(params string[] codes)
        {
            File.WriteAllLines(TagsFile, codes);
            Environment.SetEnvironmentVariable("DL880_TAGS", TagsFile);
        }

        public static void None()
        {
            Environment.SetEnvironmentVariable("DL880_TAGS", Path.Combine(Path.GetTempPath(), "no-such-tags-file.txt"));
        }
    }
}
