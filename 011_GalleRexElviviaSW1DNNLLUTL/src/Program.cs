/*
 * Starts the application as a single running copy and hands any second launch over to the copy
 * already running. Main first hooks the exception catchers and checks memory, then takes a named
 * mutex and, off Windows, a lock file. The copy that gets both sets its culture and code page from
 * launcher arguments or the registry and runs BaseForm. A copy that fails to get them looks for
 * another process's main window that answers the double-boot message and brings it forward, or off
 * Windows leaves a request file that WatchDoubleBoot polls for.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Globalization;
    using System.Runtime;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
    using System.Text;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;

    static class Program
    {
        /// <summary>
        /// One mutex per allowed copy number; Main creates only one, so copy number 0 is the only
        /// one, and this array keeps it referenced until it is released after Application.Run.
        /// </summary>
        private static Mutex[] mutexArray;
        /// <summary>
        /// Unmanaged block of 262,144 bytes (4096 × 64), allocated once in Main and exposed
        /// publicly.
        /// </summary>
        public static IntPtr intpMessageBox;

        /// <summary>
        /// Raw User32 entry point, called only from the SendMessage wrapper below and only on
        /// non-Unix platforms.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageNative(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Sends a window message. Where User32 is missing (Mono off Windows) a window of this
        /// process gets the message through its own WndProc; others get none and zero comes back.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam)
        {
            // Any platform other than Unix is treated as Windows and gets the real User32 call.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return SendMessageNative(hWnd, Msg, wParam, lParam);
            }
            // FromHandle only finds controls created in this process, so a window of another
            // process yields null and no message is delivered.
            Control target = Control.FromHandle(hWnd);
            if (target == null)
            {
                return IntPtr.Zero;
            }
            // WndProc takes the Message by ref; passing it in an array lets reflection copy the
            // updated struct back, so the handler's Result is read from message[0] afterwards.
            object[] message = { Message.Create(hWnd, (int)Msg, wParam, lParam) };
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, message);
            return ((Message)message[0]).Result;
        }

        /// <summary>
        /// Lock file held by the running copy, and the file a second copy creates to bring it to the front.
        /// Mono keeps a named mutex inside one process, so off Windows these stand in for the mutex.
        /// </summary>
        private static FileStream instanceLock;
        /// <summary>
        /// Builds the per-copy path in the temp folder from the mutex prefix, the copy number and
        /// the extension, so copy 0 with ".lock" gives the prefix followed by 0.lock; backslashes
        /// become underscores so the prefix cannot add a folder level.
        /// </summary>
        private static string InstanceFilePath(int number, string ext)
        {
            return Path.Combine(Path.GetTempPath(), Resources.RunApplicationCountLimitMutexPrefixName.Replace('\\', '_') + number + ext);
        }

        /// <summary>
        /// Takes the lock file of the given copy number; true when no other process holds it
        /// (always true on Windows, where the mutex decides).
        /// </summary>
        private static bool LockInstanceFile(int number)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return true;
            }
            // FileShare.ReadWrite lets every copy open the same file, so the byte lock below
            // decides which copy runs, not the open itself.
            FileStream fs = new FileStream(InstanceFilePath(number, ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                // Locking byte 0 throws IOException when another process already holds that range.
                fs.Lock(0, 1);
                // The stream stays open in the static field for the life of the process, which
                // keeps the lock held; a non-null value also tells WatchDoubleBoot that the file
                // route is in use.
                instanceLock = fs;
                return true;
            }
            catch (IOException)
            {
                fs.Dispose();
                return false;
            }
        }

        /// <summary>
        /// Off Windows: watches for a second copy's request file and then restores and activates the main
        /// window, as the second copy does through User32 on Windows.
        /// </summary>
        private static void WatchDoubleBoot(Form mainForm, int number)
        {
            // Null on Windows or when no lock was taken, so polling is only started off Windows.
            if (instanceLock == null)
            {
                return;
            }
            string bootPath = InstanceFilePath(number, ".boot");
            // A request file left from an earlier launch is removed first so that it does not
            // raise the window as soon as the timer starts.
            File.Delete(bootPath);
            // A WinForms timer raises Tick on the UI thread, so the handler may touch mainForm
            // directly; it polls every 500 ms for the life of the application.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 500;
            timer.Tick += delegate
            {
                if (File.Exists(bootPath))
                {
                    // The file is deleted before the window is raised, so one request brings the
                    // window forward only once.
                    File.Delete(bootPath);
                    if (mainForm.WindowState == FormWindowState.Minimized)
                    {
                        mainForm.WindowState = FormWindowState.Normal;
                    }
                    mainForm.Activate();
                }
            };
            timer.Start();
        }

        [DllImportAttribute("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(System.IntPtr hWnd, int nCmdShow);

		[DllImport("User32.dll")]
		public static extern short SetKeyboardState(IntPtr lpKeyState);

		[DllImport("User32.dll")]
		public static extern short GetKeyboardState(IntPtr lpKeyState);

		[STAThread]
        static void Main(string[] args)
        {
            try
            {
                // 例外を捕捉（マルチスレッド）
                ExceptionCatcher ins = new ExceptionCatcher();
                Application.ThreadException += new ThreadExceptionEventHandler(ins.OnThreadException);
                // 例外を捕捉（シングルスレッド）
                Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(ins.OnUnhandledException);
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.CannotStartUtilBecauseOfNoMemoryMessage, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            try
            {
                try
                {
                    // Asks for 100 MB of headroom; if that is not available, an
                    // InsufficientMemoryException reaches the outer catch and the start ends
                    // there.
                    using (MemoryFailPoint mfp = new MemoryFailPoint(100))
                    {
                    }
                }
                catch (NotImplementedException)
                {
                    // Mono has no memory gate; the start goes on without it.
                }
                intpMessageBox = Marshal.AllocHGlobal((1024 * 4) * 64); //256K
				// Stays -1 unless a copy number is taken; -1 sends this launch down the
				// second-copy branch.
				int iGMP32MaxNumber = -1;
				Program.mutexArray = new Mutex[1];
                for (int i = 0; i < 1; ++i)
                    Program.mutexArray[i] = new Mutex(false, Resources.RunApplicationCountLimitMutexPrefixName + i);

                for (int m = 0; m < 1; ++m)
                {
                    try
                    {
                        // WaitOne(0) tries without waiting; the lock file is only tried once the
                        // mutex is gained, and both must succeed for the copy number to count.
                        if (Program.mutexArray[m].WaitOne(0, false) && LockInstanceFile(m))
                        {
                            iGMP32MaxNumber = m;
                            break;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // An abandoned mutex means its former owner ended without releasing it;
                        // this thread now owns it, so the number counts as taken.
                        iGMP32MaxNumber = m;
                        break;
                    }
                }

                Trace.WriteLine(string.Format("GetMutex>[{0}]", iGMP32MaxNumber));

                if (-1 != iGMP32MaxNumber)
                {
                    try
                    {
                        // Set to the system default first so that a code page is in place even if
                        // the language or encoding lookup below throws; the empty catch keeps that
                        // value and whatever culture was set so far.
                        AppBaseManager.GetInstance().CodePage = Encoding.Default.CodePage;
                        int langid = 1033;
                        // In a launcher start, args[3] carries the language and args[1] the PC
                        // type checked below; otherwise the language comes from the registry.
                        if (IsGXW3LancherRun(args) == true)
                        {
                            langid = AppManager.GetLanguageIDForParam(args[3]);
                        }
                        else
                        {
                            langid = AppManager.GetLanguageIDForReg();
                        }
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(langid);
                        string euc = RegistryAccessor.GetEncodingText();
                        Encoding enc = Encoding.GetEncoding(euc);
                        AppBaseManager.GetInstance().CodePage = enc.CodePage;
                    }
                    catch
                    { }

                    // Only a launcher start is checked against the supported PC types; a plain
                    // start skips this check.
                    if (IsGXW3LancherRun(args) == true && !CheckSupportPCType.PCTypeCheck(args[1]))
                    {
                        MessageBox.Show(Resources.NotLancherStartNoSupportPCTypeMessage, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    AppManager.GetInstance().UICulture = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
                    AppManager.GetInstance().MutexNumber = iGMP32MaxNumber;
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    BaseForm mainForm = new BaseForm(args);
                    // Called before Application.Run so that the polling timer exists when the
                    // message loop starts.
                    WatchDoubleBoot(mainForm, iGMP32MaxNumber);
                    Application.Run(mainForm);
                }
                else
                {
                    Process currentProcess = Process.GetCurrentProcess();
                    Process[] processes = Process.GetProcesses();
                    foreach (Process p in processes)
                    {
                        // Each other process with a main window gets the double-boot message; a
                        // reply equal to that window's own handle is taken as the sign of a
                        // running copy, and the search stops at the first such window.
                        if (p.Id != currentProcess.Id)
                        {
                            if (IntPtr.Zero != p.MainWindowHandle)
                            {
                                IntPtr result = SendMessage(p.MainWindowHandle, BaseForm.WM_DOBLEBOOT, IntPtr.Zero, IntPtr.Zero);
                                if (result == p.MainWindowHandle)
                                {
                                    // A minimized window is first passed show command 9 before
                                    // SetForegroundWindow is called on it.
                                    if (IsIconic(p.MainWindowHandle))
                                    {
                                        ShowWindowAsync(p.MainWindowHandle, 9);
                                    }
                                    SetForegroundWindow(p.MainWindowHandle);
                                    checkProcessFlg = true;
                                    break;
                                }
                            }
                        }
                    }
                    // Off Windows, SendMessage reaches no other process, so the request file for
                    // copy 0 is written instead; the watcher checks only that the file exists, not
                    // the process ID written into it.
                    if (!checkProcessFlg && Environment.OSVersion.Platform == PlatformID.Unix)
                    {
                        // Off Windows the running copy watches for this file and comes to the front.
                        File.WriteAllText(InstanceFilePath(0, ".boot"), currentProcess.Id.ToString());
                    }
                    return;
                }
                // The mutex is released only after Application.Run returns, so it stays owned for
                // the whole life of the main window; the early return of a second copy skips this release.
                Program.mutexArray[iGMP32MaxNumber].ReleaseMutex();

                Trace.WriteLine(string.Format("ReleaseMutex>[{0}]", iGMP32MaxNumber));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// True only for exactly four arguments where the first, second and fourth are non-empty
        /// and the third equals the fixed marker; any other shape counts as a normal start.
        /// </summary>
        private static bool IsGXW3LancherRun(string[] args)
        {
            if (args.Length == 4)
            {
                if (!String.IsNullOrEmpty(args[0]) &&
                    !String.IsNullOrEmpty(args[1]) &&
                    !String.IsNullOrEmpty(args[3]) &&
                    args[2] == "SWnDN-GPPW3")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Set once a running copy answers the double-boot message; while it stays false on Unix,
        /// Main writes the request file.
        /// </summary>
        public static bool checkProcessFlg = false;
    }
}
