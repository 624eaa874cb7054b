// Stand-in of the NetEase IM audio module (NIMAudio): capture and playback are a device, and there is none
// here. Capturing writes a file (in the folder given to InitModule) whose text records the capture length;
// playing reads that length back and reports the end of play after that long, from a timer thread, as the
// real module reports from its own thread.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace NIMAudio
{
    public enum NIMAudioType { kNIMAudioAAC = 0 }

    public delegate void StatusCallbackDelegate(int resCode);
    public delegate void PlayCallbackDelegate(int resCode, string filePath);
    public delegate void StopCaptureCallbackDelegate(int rescode, string file_path, string file_ext, int file_size, int audio_duration);

    public static class AudioAPI
    {
        const int Success = 200;
        const int Failure = 400;

        static string folder;
        static StatusCallbackDelegate startCaptureCb, captureTimeCb, playPositionCb;
        static StopCaptureCallbackDelegate stopCaptureCb;
        static PlayCallbackDelegate startPlayCb, playEndCb;
        static Stopwatch capture;
        static Timer playTimer;
        static int playTime;

        public static bool InitModule(string userDataPath)
        {
            folder = Path.Combine(userDataPath ?? Path.GetTempPath(), "nim_audio");
            Directory.CreateDirectory(folder);
            return true;
        }

        public static bool UninitModule()
        {
            capture = null;
            StopPlayTimer();
            folder = null;
            return true;
        }

        public static void RegStartCaptureCb(StatusCallbackDelegate cb) { startCaptureCb = cb; }
        public static void RegGetCaptureTimeCb(StatusCallbackDelegate cb) { captureTimeCb = cb; }
        public static void RegStopCaptureCb(StopCaptureCallbackDelegate cb) { stopCaptureCb = cb; }
        public static void RegStartPlayCb(PlayCallbackDelegate cb) { startPlayCb = cb; }
        public static void RegGetPlayCurrentPositionCb(StatusCallbackDelegate cb) { playPositionCb = cb; }
        public static void RegPlayEndCb(PlayCallbackDelegate cb) { playEndCb = cb; }

        public static bool StartCapture(int audioFormat, int volume, int loudness, string captureDevice)
        {
            bool ok = folder != null && capture == null;
            if (ok) capture = Stopwatch.StartNew();
            if (startCaptureCb != null) startCaptureCb(ok ? Success : Failure);
            return ok;
        }

        /// <summary>Ends the capture: writes the recording file and reports its path, size and length in ms.</summary>
        public static bool StopCapture()
        {
            if (capture == null)
            {
                if (stopCaptureCb != null) stopCaptureCb(Failure, string.Empty, string.Empty, 0, 0);
                return false;
            }
            int duration = (int)capture.ElapsedMilliseconds;
            capture = null;
            if (captureTimeCb != null) captureTimeCb(duration);
            string path = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".aac");
            File.WriteAllText(path, duration.ToString(CultureInfo.InvariantCulture));
            if (stopCaptureCb != null) stopCaptureCb(Success, path, ".aac", (int)new FileInfo(path).Length, duration);
            return true;
        }

        /// <summary>Plays a recording: start now, end after its recorded length.</summary>
        public static bool PlayAudio(string filePath, NIMAudioType audioFormat)
        {
            StopPlayTimer();
            int duration = 0;
            bool ok = File.Exists(filePath) && int.TryParse(File.ReadAllText(filePath).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out duration);
            playTime = ok ? duration : 0;
            if (startPlayCb != null) startPlayCb(ok ? Success : Failure, filePath);
            if (!ok) return false;
            playTimer = new Timer(_ =>
            {
                if (playPositionCb != null) playPositionCb(playTime);
                if (playEndCb != null) playEndCb(Success, filePath);
            }, null, playTime, Timeout.Infinite);
            return true;
        }

        /// <summary>The length in ms of the recording last played.</summary>
        public static int GetPlayTime() { return playTime; }

        static void StopPlayTimer()
        {
            if (playTimer != null) playTimer.Dispose();
            playTimer = null;
        }
    }
}
