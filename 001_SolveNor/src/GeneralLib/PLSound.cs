/*
 * Plays named WAV sounds with SoundPlayer. LoadSound creates n preloaded players for a name, and
 * Play hands the next player in turn to a thread-pool thread, so up to n copies can overlap.
 * PlayLoop replays the first player on its own background thread until Stop sets the loop's event.
 * HasDevice is probed once and checked by LoadSound, so without a device no name is registered and
 * every later call returns at the lookup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace GeneralLib
{
    /// <summary>
    /// 声音播放：按名称加载声音文件（背景音乐、按键音、幻灯片音乐），播放、循环播放、停止。
    /// 用 System.Media.SoundPlayer 播放，只支持 .wav；其它格式及不存在的文件不加载，播放时无声。
    /// 没有声音设备时全部静音（Mono 在无 ALSA 设备时 PlaySync 不会返回，所以先检查设备）。
    /// </summary>
    public class PLSound
    {
        private class Sound
        {
            /// <summary>
            /// One player per overlapping copy; all of them load the same file.
            /// </summary>
            public SoundPlayer[] Players;
            /// <summary>
            /// Index of the player that the next Play call uses.
            /// </summary>
            public int Next;
            /// <summary>
            /// Non-null from PlayLoop until Stop; while it is set, further PlayLoop calls are
            /// ignored.
            /// </summary>
            public ManualResetEvent LoopStop;
        }

        private readonly Dictionary<string, Sound> sounds = new Dictionary<string, Sound>();

        /// <summary>
        /// Cached probe result; null until HasDevice first runs.
        /// </summary>
        private static bool? hasDevice;

        [DllImport("libasound.so.2")]
        private static extern int snd_pcm_open(out IntPtr pcm, string name, int stream, int mode);
        [DllImport("libasound.so.2")]
        private static extern int snd_pcm_close(IntPtr pcm);

        /// <summary>
        /// 是否有可用的声音设备（Windows 总是交给系统；Linux 试开 ALSA 默认设备）
        /// </summary>
        private static bool HasDevice()
        {
            if (hasDevice == null)
            {
                bool ok = true;
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    try
                    {
                        IntPtr pcm;
                        ok = snd_pcm_open(out pcm, "default", 0, 1) >= 0;   //0 = 播放, 1 = 非阻塞
                        if (ok) snd_pcm_close(pcm);
                    }
                    catch
                    {
                        // Reached when libasound.so.2 cannot be loaded or its entry points cannot
                        // be found, and this counts as no device.
                        ok = false;
                    }
                }
                hasDevice = ok;
            }
            return hasDevice.Value;
        }

        /// <summary>
        /// 初始化，没有声音设备时返回 false
        /// </summary>
        /// <param name="owner">所属窗口（SoundPlayer 不需要）</param>
        public bool InitSound(Control owner)
        {
            return HasDevice();
        }

        public void LoadSound(string name, string file)
        {
            LoadSound(name, file, 1);
        }

        /// <summary>
        /// 加载声音；名称已存在时保留原来的文件（先 RemoveSound 再加载）
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="file">文件路径</param>
        /// <param name="n">播放器个数，同一声音可重叠播放 n 次</param>
        public void LoadSound(string name, string file, int n)
        {
            if (sounds.ContainsKey(name) || !HasDevice()) return;
            // Missing or non-WAV files are skipped without a log entry, so Play for that name does
            // nothing.
            if (!File.Exists(file) || !string.Equals(Path.GetExtension(file), ".wav", StringComparison.OrdinalIgnoreCase)) return;
            try
            {
                Sound sound = new Sound();
                // An n below 1 still gets one player.
                sound.Players = new SoundPlayer[Math.Max(1, n)];
                for (int i = 0; i < sound.Players.Length; i++)
                {
                    sound.Players[i] = new SoundPlayer(file);
                    sound.Players[i].Load();
                }
                // The name is registered only after every player has loaded, so a load error
                // leaves it unregistered.
                sounds[name] = sound;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, file);
            }
        }

        public void RemoveSound(string name)
        {
            Sound sound;
            if (!sounds.TryGetValue(name, out sound)) return;
            Stop(name);
            sounds.Remove(name);
            foreach (SoundPlayer p in sound.Players) p.Dispose();
        }

        /// <summary>
        /// 播放一次
        /// </summary>
        public void Play(string name)
        {
            Sound sound;
            if (!sounds.TryGetValue(name, out sound)) return;
            SoundPlayer p = sound.Players[sound.Next];
            // Example: with 3 players, successive Play calls use players 0, 1, 2, 0 and so on.
            sound.Next = (sound.Next + 1) % sound.Players.Length;
            ThreadPool.QueueUserWorkItem(delegate { PlaySync(p); });
        }

        /// <summary>
        /// 循环播放，直到 Stop
        /// </summary>
        public void PlayLoop(string name)
        {
            Sound sound;
            if (!sounds.TryGetValue(name, out sound) || sound.LoopStop != null) return;
            ManualResetEvent stop = new ManualResetEvent(false);
            sound.LoopStop = stop;
            SoundPlayer p = sound.Players[0];
            Thread t = new Thread(delegate ()
            {
                while (!stop.WaitOne(0))
                {
                    Stopwatch sw = Stopwatch.StartNew();
                    // If playback throws, the thread ends but LoopStop stays set, so PlayLoop for
                    // this name is ignored until Stop is called.
                    if (!PlaySync(p)) break;
                    //很短的声音之间至少间隔半秒
                    stop.WaitOne(Math.Max(0, 500 - (int)sw.ElapsedMilliseconds));
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        public void Stop(string name)
        {
            Sound sound;
            if (!sounds.TryGetValue(name, out sound)) return;
            if (sound.LoopStop != null)
            {
                sound.LoopStop.Set();
                // Clearing the field lets PlayLoop start again; the old thread holds its own
                // reference to the event that was set.
                sound.LoopStop = null;
            }
            foreach (SoundPlayer p in sound.Players)
            {
                try { p.Stop(); }
                catch { }
            }
        }

        private static bool PlaySync(SoundPlayer p)
        {
            try
            {
                p.PlaySync();
                return true;
            }
            catch (Exception ex)
            {
                SystemLog.WriterLog(ex, false, p.SoundLocation);
                return false;
            }
        }
    }
}
