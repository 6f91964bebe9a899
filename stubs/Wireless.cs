// Stand-in for the Wireless library, the driver of the USB transceiver that talks to the judges'
// handsets. There is no device here: after Open() the transceiver reads its input from standard
// input, one line per event:
//   connect [R3|R4]      the transceiver is plugged in (R4 when not given)
//   disconnect           the transceiver is unplugged
//   <remote> <button>    a handset press, e.g. "3 A" or "5 Buzz" (buttons: A, B, C, D, Buzz, Judge)
// LED commands are printed to standard output.
using System;
using System.Threading;
using System.Windows.Forms;

namespace Wireless
{
    public enum Buttons { A, B, C, D, Buzz, Judge }

    public enum LEDState { LedMedium, BuzzResult, NextGenerationResult }

    public static class Transceiver
    {
        /// <summary>
        /// Base form for the windows that receive handset events.
        /// </summary>
        public class AwareForm : Form
        {
        }

        public class RemoteEventArgs : EventArgs
        {
            public int Remote { get; private set; }
            public Buttons Button { get; private set; }

            public RemoteEventArgs(int remote, Buttons button)
            {
                Remote = remote;
                Button = button;
            }
        }

        public static event EventHandler Connected;
        public static event EventHandler Disconnected;
        public static event EventHandler<RemoteEventArgs> ButtonPressed;

        public static bool IsR3 { get; private set; }

        private static readonly object Sync = new object();
        private static Thread Reader;
        private static bool IsOpen;

        /// <summary>
        /// Starts reading device input on a background thread; events are raised on that thread.
        /// </summary>
        public static void Open()
        {
            lock (Sync)
            {
                IsOpen = true;
                if (Reader != null)
                    return;
                Reader = new Thread(Read) { IsBackground = true, Name = "Transceiver" };
                Reader.Start();
            }
        }

        /// <summary>
        /// Stops reading: the reader ends with the next line and no further events are raised.
        /// </summary>
        public static void Close()
        {
            lock (Sync)
                IsOpen = false;
        }

        public static void FakeBuzzIn(int remote, Buttons button)
        {
            ButtonPressed?.Invoke(null, new RemoteEventArgs(remote, button));
        }

        public static void SetLED(LEDState state, byte remote, int value)
        {
            Console.WriteLine("LED {0} remote {1} value {2}", state, remote, value);
        }

        public static void SetLED(LEDState state, int value)
        {
            Console.WriteLine("LED {0} all value {1}", state, value);
        }

        private static void Read()
        {
            while (true)
            {
                string line = Console.In.ReadLine();
                lock (Sync)
                {
                    // End of input or Close: the thread ends, and a later Open starts a new one.
                    if (line == null || !IsOpen)
                    {
                        Reader = null;
                        return;
                    }
                }
                Handle(line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            }
        }

        private static void Handle(string[] words)
        {
            int remote;
            Buttons button;

            if (words.Length == 0)
                return;
            if (words[0].Equals("connect", StringComparison.OrdinalIgnoreCase) && words.Length <= 2)
            {
                IsR3 = words.Length == 2 && words[1].Equals("R3", StringComparison.OrdinalIgnoreCase);
                Connected?.Invoke(null, EventArgs.Empty);
            }
            else if (words[0].Equals("disconnect", StringComparison.OrdinalIgnoreCase) && words.Length == 1)
                Disconnected?.Invoke(null, EventArgs.Empty);
            else if (words.Length == 2 && int.TryParse(words[0], out remote) && remote > 0
                && !char.IsDigit(words[1][0]) && Enum.TryParse(words[1], true, out button) && Enum.IsDefined(typeof(Buttons), button))
                ButtonPressed?.Invoke(null, new RemoteEventArgs(remote, button));
            else
                Console.Error.WriteLine("Transceiver: unknown input: " + string.Join(" ", words));
        }
    }
}
