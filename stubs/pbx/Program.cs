// Stands in for the PBX the dispatcher program talks to: command line options and entry point.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Pbx
{
    /// <summary>
    /// Parses flag/value pairs over the defaults, rejecting unknown flags, missing values and
    /// negative or non-numeric numbers, and resolves a relative directory path against the program
    /// folder. Main returns 2 with the usage text on bad options, otherwise it sleeps while the
    /// server threads run.
    /// </summary>
    internal sealed class Options
    {
        public const string Usage =
            "usage: mono pbx.exe [--bind 127.0.0.1] [--sip-port 5060] [--http-port 80] [--ring-ms 2000] [--directory directory.json]";

        public string Bind { get; private set; } = "127.0.0.1";
        public int SipPort { get; private set; } = 5060;
        public int HttpPort { get; private set; } = 80;
        public int RingMs { get; private set; } = 2000;
        public string DirectoryPath { get; private set; } = "directory.json";

        public static Options Parse(string[] args)
        {
            var options = new Options();
            for (int i = 0; i < args.Length; i += 2)
            {
                if (i + 1 >= args.Length)
                {
                    throw new ArgumentException("missing value for " + args[i]);
                }
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--bind": options.Bind = value; break;
                    case "--sip-port": options.SipPort = ParseInt(args[i], value); break;
                    case "--http-port": options.HttpPort = ParseInt(args[i], value); break;
                    case "--ring-ms": options.RingMs = ParseInt(args[i], value); break;
                    case "--directory": options.DirectoryPath = value; break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            if (!Path.IsPathRooted(options.DirectoryPath))
            {
                options.DirectoryPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, options.DirectoryPath);
            }
            return options;
        }

        private static int ParseInt(string name, string value)
        {
            if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) || result < 0)
            {
                throw new ArgumentException("bad value for " + name + ": " + value);
            }
            return result;
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            try
            {
                PbxServer.Start(args);
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Options.Usage);
                return 2;
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
