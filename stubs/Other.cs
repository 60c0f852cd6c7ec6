// Stand-in for the Dbasic runtime library's helpers that src/b4p.cs calls: embedded pictures,
// exact date parsing, starting programs, and the file streams the handlers keep in htStreams.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;

namespace Dbasic
{
    public class Other
    {
        b4p program;
        public Other(b4p program)
        {
            this.program = program;
        }
        public Bitmap GetBitmapFromResource(string name)
        {
            return new Bitmap(program.GetType().Assembly.GetManifestResourceStream(name));
        }
        /// <summary>
        /// Ticks of the text read exactly in that format with b4p.cul; throws when it does not fit.
        /// </summary>
        public long DateTimeParse(string text, string format)
        {
            return DateTime.ParseExact(text, format, b4p.cul).Ticks;
        }
        public void Shell(string file, string args)
        {
            Process.Start(file, args);
        }
    }

    public interface IStream
    {
        void Close();
    }

    public class CStreamReader : StreamReader, IStream
    {
        public CStreamReader(string path, Encoding encoding) : base(path, encoding)
        {
        }
    }

    public class CStreamWriter : StreamWriter, IStream
    {
        public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding)
        {
        }
    }

    public class CCompareNumbers
    {
    }
}

namespace Dbasic.BinaryFile
{
    public class BinaryFile
    {
    }
}
