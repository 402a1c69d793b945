// Stands in for a JalsaZa device in its bootloader: speaks its serial protocol on standard input and
// output, writes an uploaded image to the file named first on the command line and plays the model named
// second (21 when none is given). The reply to 5 goes out in two parts, each after the pause in
// milliseconds named third (none when none is given). Each command is logged to standard error.
using System;
using System.IO;
using System.Threading;

namespace JalsaZaDevice
{
    static class Program
    {
        static Stream input = Console.OpenStandardInput();

        static void Main(string[] args)
        {
            string imageFile = args.Length > 0 ? args[0] : "firmware.img";
            byte model = args.Length > 1 ? Convert.ToByte(args[1]) : (byte)21;
            int pause = args.Length > 2 ? Convert.ToInt32(args[2]) : 0;
            byte version = 10;
            byte mode = 1;
            byte bootloader = 12;
            DateTime production = new DateTime(2024, 3, 15);
            DateTime warranty = production.AddYears(2);
            Stream output = Console.OpenStandardOutput();

            int command;
            while ((command = input.ReadByte()) >= 0)
            {
                Console.Error.WriteLine("command " + command);
                if (command == 5)
                {
                    byte[] reply = new byte[13];
                    reply[2] = (byte)production.Day;
                    reply[3] = (byte)production.Month;
                    reply[4] = (byte)(production.Year - 2000);
                    reply[5] = (byte)warranty.Day;
                    reply[6] = (byte)warranty.Month;
                    reply[7] = (byte)(warranty.Year - 2000);
                    reply[9] = version;
                    reply[10] = mode;
                    reply[11] = bootloader;
                    reply[12] = model;
                    for (int part = 0; part < 2; part++)
                    {
                        Thread.Sleep(pause);
                        output.Write(reply, part * 6, part == 0 ? 6 : 7);
                        output.Flush();
                    }
                }
                else if (command == 2)
                {
                    int length = BitConverter.ToInt32(Read(8), 0);
                    File.WriteAllBytes(imageFile, Read(length));
                    Console.Error.WriteLine("image of " + length + " bytes written to " + imageFile);
                }
                else if (command == 6)
                {
                    version = Read(1)[0];
                    mode = Read(1)[0];
                }
            }
        }

        static byte[] Read(int count)
        {
            byte[] data = new byte[count];
            int done = 0;
            while (done < count)
            {
                int got = input.Read(data, done, count - done);
                if (got == 0)
                    throw new EndOfStreamException();
                done += got;
            }
            return data;
        }
    }
}
