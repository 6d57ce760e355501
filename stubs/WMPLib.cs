// A stand-in for the Windows Media Player library (WMPLib), which can't be had on this machine.
// It keeps what it is given and, in place of playing a clip, names it on standard output.
using System;

namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        string url;
        public Settings settings = new Settings();

        /// <summary>
        /// Setting it starts the clip: here, one line naming it.
        /// </summary>
        public string URL
        {
            get { return url; }
            set
            {
                url = value;
                Console.WriteLine("Playing " + value);
            }
        }
    }

    public class Settings
    {
        public string mode;
        public bool modeOn;
        public int volume;

        public void setMode(string modeName, bool value)
        {
            mode = modeName;
            modeOn = value;
        }
    }
}
