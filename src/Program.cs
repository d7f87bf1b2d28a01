using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Formats.Mbox;

namespace RalneVio
{
    static class Program
    {
        /// <summary>
        /// Opens the Export window on the mbox files named on the command line.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            List<string> paths = args.ToList();
            List<MboxrdStorageReader> readers = paths.Select(p => new MboxrdStorageReader(new FileStream(p, FileMode.Open, FileAccess.Read), false)).ToList();
            new Export(paths, readers).ShowDialog();
        }
    }
}
