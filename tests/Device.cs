using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace BribeNix.Tests
{
    /// <summary>
    /// The device stand-in of stubs/JalsaZaDevice on /dev/ttyACM0, linked by socat as the README's start does.
    /// </summary>
    sealed class Device : IDisposable
    {
        public const string Port = "/dev/ttyACM0";
        public readonly string ImageFile = Path.GetTempFileName();
        readonly Process socat;
        string log = "";

        /// <summary>
        /// A device of that model that sends its reply to 5 in two parts, each after the pause in milliseconds.
        /// </summary>
        public Device(int model = 21, int pause = 0)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JalsaZaDevice.exe");
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " EXEC:\"mono " + exe + " " + ImageFile + " " + model + " " + pause + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true
            });
            socat.ErrorDataReceived += (sender, e) => { lock (this) log += e.Data + "\n"; };
            socat.BeginErrorReadLine();
            while (!File.Exists(Port))
                Thread.Sleep(50);
        }

        /// <summary>
        /// The commands the device got, once there are at least that many or five seconds have passed.
        /// </summary>
        public int[] Commands(int count)
        {
            for (int tries = 0; tries < 100 && Read().Length < count; tries++)
                Thread.Sleep(50);
            return Read();
        }

        int[] Read()
        {
            lock (this)
                return Regex.Matches(log, @"command (\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(Port);
            File.Delete(ImageFile);
        }
    }
}
