// Stands in for the RFID reader: a plain simulated device that answers RFID_Utility's serial
// frames on stdin/stdout, run behind socat on a pseudo-terminal (stubs/start-reader.sh).
// See README.md, "Stand-ins it ships". Argument: 1 = HF reader (default), 2 = UHF reader.
// It answers only what it is asked, one frame per request, and never sends unprompted.
using System;
using System.IO;
using System.Text;

namespace ReaderStandIn
{
    internal static class Program
    {
        // Bytes go out as they are: every char of a reply string is one byte.
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private static Stream output;
        private static ReaderStore store;
        private static YmodemReceiver ymodem;
        private static DateTime lastByte = DateTime.UtcNow;
        private static readonly byte[] frame = new byte[256];
        private static int count;

        private static int Main(string[] args)
        {
            store = new ReaderStore(args.Length == 0 || args[0] != "2");
            output = Console.OpenStandardOutput();
            Stream input = Console.OpenStandardInput();
            byte[] buffer = new byte[4096];
            int n;
            while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                for (int i = 0; i < n; i++) Receive(buffer[i]);
            return 0;
        }

        // One byte from the program: YMODEM while a firmware update runs, else the frame parser.
        private static void Receive(byte b)
        {
            DateTime now = DateTime.UtcNow;
            // The program drops an update without telling (abort, error); after a pause the
            // frame protocol is back, as the program's next frames come only seconds later.
            if (ymodem != null && (now - lastByte).TotalSeconds > 5) ymodem = null;
            lastByte = now;
            if (ymodem != null)
            {
                if (!ymodem.Receive(b)) ymodem = null;
                return;
            }
            if (count == 0)
            {
                if (b == 0x02) frame[count++] = b;
                else if (b == 0x20)
                {
                    // A raw 0x20 between frames asks for the boot loader.
                    ymodem = new YmodemReceiver(store, Send);
                    Send(new byte[] { 0x43 });
                }
                return;
            }
            frame[count++] = b;
            // Frame: 0x02, LEN (whole frame), payload, XOR of LEN and payload, 0x03.
            if (count == 2 && b < 5) count = 0;
            if (count < 2 || count < frame[1]) return;
            int len = frame[1];
            count = 0;
            byte check = frame[1];
            for (int i = 2; i < len - 2; i++) check ^= frame[i];
            // A bad checksum or a missing 0x03 drops the frame, as the program's parser does.
            if (check != frame[len - 2] || frame[len - 1] != 0x03) return;
            byte[] payload = new byte[len - 4];
            Array.Copy(frame, 2, payload, 0, payload.Length);
            Handle(payload);
        }

        // Payload: 4-letter name, a type letter (R read, W write, S test), then the parameter.
        private static void Handle(byte[] payload)
        {
            string s = Latin1.GetString(payload);
            string name = s.Length > 4 ? s.Substring(0, 4) : s;
            char type = s.Length > 4 ? s[4] : '\0';
            string parameter = s.Length > 5 ? s.Substring(5) : "";
            string value;

            if (s.StartsWith("GETVER") && store.IsHF) Reply(ReaderStore.HfVersion);
            else if (s.StartsWith("INGUIMODE")) Reply("LTB00");         // neutral reply
            else if (name == "MVER" && type == 'R') Reply("MVERR" + ReaderStore.Version);
            else if (name == "MCMD" && type == 'R' && store.IsHF) Reply("MCMDR" + (char)ReaderStore.CommandTotal);
            else if (name == "MTXT" && type == 'S') SendFrame(TestReply(payload));
            else if (name == "FM99" && type == 'R') Send(store.MemoryDump());   // raw, no frame
            else if (name == "FM99" || name == "MEND" || name == "MDEF")
            {
                if (name == "MDEF") store.Reset();
                Reply(name + "W\x06");
            }
            else if (type == 'W')
            {
                store.Write(name, parameter);
                Reply(name + "W\x06");
            }
            else if (type == 'R' && (value = store.Read(name, parameter.Length > 0 ? parameter[0] : '0')) != null)
                Reply(name + "R" + value);
            else Reply(s.Substring(0, Math.Min(5, s.Length)) + "\x06");   // any other command: acknowledged
        }

        // MTXTS carries a chip frame 55 AA cmd 00 n b5 b6 <n bytes> AA 55; the reply is MTXTC with
        // 55 AA cmd 00 status 00 count <data> AA 55. Chip and search commands
        // (0x44, 'i') return what the simulated tag in the field answers; others only the status.
        private static byte[] TestReply(byte[] payload)
        {
            int n = payload.Length - 5;
            bool wellFormed = n >= 9 && payload[5] == 0x55 && payload[6] == 0xAA && payload[9] == n - 9
                              && payload[payload.Length - 2] == 0xAA && payload[payload.Length - 1] == 0x55;
            byte command = n >= 3 ? payload[7] : (byte)0;
            byte[] data = wellFormed && (command == 0x44 || command == 0x69) ? store.TagResponse() : new byte[0];
            byte[] reply = new byte[5 + 9 + data.Length];
            Latin1.GetBytes("MTXTC", 0, 5, reply, 0);
            reply[5] = 0x55; reply[6] = 0xAA; reply[7] = command;
            reply[9] = wellFormed ? (byte)0x00 : (byte)0xF9;             // 0xF9: parameter error
            reply[11] = (byte)data.Length;
            Array.Copy(data, 0, reply, 12, data.Length);
            reply[reply.Length - 2] = 0xAA; reply[reply.Length - 1] = 0x55;
            return reply;
        }

        private static void Reply(string payload)
        {
            SendFrame(Latin1.GetBytes(payload));
        }

        private static void SendFrame(byte[] payload)
        {
            byte[] f = new byte[payload.Length + 4];
            f[0] = 0x02;
            f[1] = (byte)f.Length;
            byte check = f[1];
            for (int i = 0; i < payload.Length; i++) check ^= f[i + 2] = payload[i];
            f[f.Length - 2] = check;
            f[f.Length - 1] = 0x03;
            Send(f);
        }

        // One write per reply, flushed at once.
        private static void Send(byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
            output.Flush();
        }
    }
}
