// Stand-in for wpfUserControls.pageUserControl, the WPF control in FormChannels' ElementHost that
// shows the bench camera (AForge video capture) and reads the device's 36 LEDs from its frames.
// There is no camera here: while started, each reading of an LED is a fresh "frame" of the LED
// state file that the device stand-in writes before it answers, so a reading always follows the
// device's last write. The file: the path in the environment variable APPWELRIRA_LEDS, default
// /tmp/appWelriRa-leds, holding the lit LED slots 0..35 separated by whitespace; an empty or
// missing file means all dark. A lit LED reads as its code (LED_S4 103, LED_S1 100, ...), a dark
// one as 0, slot order as in FormChannels.RefreshTheLEDsDisplays.
using System;
using System.IO;

namespace wpfUserControls
{
    public class pageUserControl
    {
        public class VideoSource { public bool IsRunning; }
        public class DeviceInfo { public string Name = "Logitech HD Webcam C270"; }

        /// <summary>Lit code of each slot.</summary>
        static readonly int[] iCodes = { 103, 100, 101, 102, 104, 105, 106, 107, 108, 109, 110, 111,
            117, 114, 112, 113, 116, 115, 118, 119, 125, 122, 120, 121, 124, 123, 126, 127,
            133, 130, 128, 129, 132, 131, 134, 135 };

        public VideoSource _videoSource;
        public DeviceInfo CurrentDevice = new DeviceInfo();
        volatile bool[] bLit = new bool[36];

        public bool StartCamera()
        {
            if (_videoSource == null) _videoSource = new VideoSource();
            _videoSource.IsRunning = true;
            return true;
        }

        public void StopCamera()
        {
            if (_videoSource != null) _videoSource.IsRunning = false;
        }

        void GrabFrame()
        {
            bool[] bFrame = new bool[36];
            string sPath = Environment.GetEnvironmentVariable("APPWELRIRA_LEDS");
            try
            {
                foreach (string s in File.ReadAllText(string.IsNullOrEmpty(sPath) ? "/tmp/appWelriRa-leds" : sPath)
                         .Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int i;
                    if (int.TryParse(s, out i) && i >= 0 && i < 36) bFrame[i] = true;
                }
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
            bLit = bFrame;
        }

        int Led(int iSlot)
        {
            if (_videoSource != null && _videoSource.IsRunning) GrabFrame();
            return bLit[iSlot] ? iCodes[iSlot] : 0;
        }

        public int LED_S4 { get { return Led(0); } }
        public int LED_S1 { get { return Led(1); } }
        public int LED_S2 { get { return Led(2); } }
        public int LED_S3 { get { return Led(3); } }
        public int LED_T1 { get { return Led(4); } }
        public int LED_T2 { get { return Led(5); } }
        public int LED_T3 { get { return Led(6); } }
        public int LED_T4 { get { return Led(7); } }
        public int LED_E1 { get { return Led(8); } }
        public int LED_E2 { get { return Led(9); } }
        public int LED_E3 { get { return Led(10); } }
        public int LED_E4 { get { return Led(11); } }
        public int LED_D2_S0 { get { return Led(12); } }
        public int LED_D2_S1 { get { return Led(13); } }
        public int LED_D2_S2 { get { return Led(14); } }
        public int LED_D2_S3 { get { return Led(15); } }
        public int LED_D2_S4 { get { return Led(16); } }
        public int LED_D2_S5 { get { return Led(17); } }
        public int LED_D2_S6 { get { return Led(18); } }
        public int LED_D2_S7 { get { return Led(19); } }
        public int LED_D1_S0 { get { return Led(20); } }
        public int LED_D1_S1 { get { return Led(21); } }
        public int LED_D1_S2 { get { return Led(22); } }
        public int LED_D1_S3 { get { return Led(23); } }
        public int LED_D1_S4 { get { return Led(24); } }
        public int LED_D1_S5 { get { return Led(25); } }
        public int LED_D1_S6 { get { return Led(26); } }
        public int LED_D1_S7 { get { return Led(27); } }
        public int LED_D0_S0 { get { return Led(28); } }
        public int LED_D0_S1 { get { return Led(29); } }
        public int LED_D0_S2 { get { return Led(30); } }
        public int LED_D0_S3 { get { return Led(31); } }
        public int LED_D0_S4 { get { return Led(32); } }
        public int LED_D0_S5 { get { return Led(33); } }
        public int LED_D0_S6 { get { return Led(34); } }
        public int LED_D0_S7 { get { return Led(35); } }
    }
}
