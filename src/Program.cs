/*
 * Holds the settings as static fields, chooses the run mode from the command line, and keeps the
 * settings in gbox.ini in the application folder. Main first looks for an already open window; if
 * one exists it is brought to the front and this process exits. Otherwise Main loads the settings
 * and creates the shared logger before the service or the form uses them. SaveSettings writes
 * Key=Value lines that GetSettings reads back through GetValue, with passwords and the store code
 * passed through a reversible three-digit encoding. The parse helpers turn blank or malformed text
 * into 0 or false rather than throwing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace GBox
{
    static class Program
    {
        public static string g_sServiceName = "GBoxService";

        //-------------------------------------------
        // settings
        //
        public static int    g_nInterval = 3;      //  3 minutes

        public static string g_sRoot = "";
        //
        public static string g_sBranchId1 = "1";
        /// <summary>
        /// These defaults hold until GetSettings reads the ini file. They are also what
        /// SaveSettings writes when no ini file exists yet.
        /// </summary>
        public static string g_sServer1 = "sync.example:40021";
        public static string g_sUser1 = "ftpuser";
        public static string g_sPassword1 = "YOUR_FTP_PASSWORD";
        public static string g_sCompany1 = "service/test";
        public static bool g_bInvoice1 = true;
        public static bool g_bWorkSheet1 = true;
        public static bool g_bItem1 = false;
        public static bool g_bButton1 = false;
        public static bool g_bExtra1 = false;
        public static bool g_bVip1 = false;
        //
        public static string g_sBranchId2 = "1";
        public static string g_sServer2 = "";
        public static string g_sUser2 = "";
        public static string g_sPassword2 = "";
        public static string g_sCompany2 = "";
        public static bool g_bInvoice2 = false;
        public static bool g_bWorkSheet2 = true;
        public static bool g_bItem2 = false;
        public static bool g_bButton2 = false;
        public static bool g_bExtra2 = false;
        public static bool g_bVip2 = false;
        /// <summary>
        /// The store code goes through the same encoding as the passwords when saved and loaded.
        /// </summary>
        public static string g_sStoreCode = "990000";
        //
        public static string g_sServer3 = "";
        public static string g_sUser3 = "";
        public static string g_sPassword3 = "";
        public static string g_sCompany3 = "";
        public static bool g_bInvoice3 = false;
        public static bool g_bItem3 = false;
        //-------------------------------------------

        public static CEzLog g_log;
  
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport( "user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Unicode )]
        private static extern Int32 FindWindow( String sClass, String sWindow );

        [DllImport("User32")]
        private static extern int ShowWindow(int hwnd, int nCmdShow);
        /// <summary>
        /// Values for ShowWindow's nCmdShow; 9 restores a minimized window to its previous size and
        /// position.
        /// </summary>
        const int SW_HIDE = 0;
        const int SW_RESTORE = 9;

        [STAThread]
        static void Main()
        {
            // If the window is already showing, it is brought forward and this process ends before
            // settings are read.
            if (FindAndActiveApp("GBox")) return;
            // Settings are loaded before the logger exists. GetSettings writes no log entries, and
            // the service's OnStart reads g_nInterval from them.
            GetSettings();
            g_log = new CEzLog();

            try
            {
                // typeof(string).Assembly is the runtime's core library, so g_sRoot becomes the
                // framework folder, where InstallUtil.exe is expected.
                Uri u = new Uri(typeof(string).Assembly.CodeBase);
                g_sRoot = Path.GetDirectoryName(u.LocalPath);
                string path = Path.Combine(g_sRoot, "InstallUtil.exe");

                // The first argument is the executable path and matches no option. The first
                // recognised option decides the mode and returns. -service hands control to the
                // service host, while -client and -debug open the same form as starting with no
                // option.
                string[] args = System.Environment.GetCommandLineArgs();
                foreach (string s in args)
                {
                    System.Console.WriteLine(s);
                    if (s == "-install")
                    {
                        Process.Start(path, "\"" + Application.ExecutablePath + "\"");
                        return;
                    }
                    else if (s == "-uninstall")
                    {
                        Process.Start(path, "-u \"" + Application.ExecutablePath + "\"");
                        return;
                    }
                    else if (s == "-service")
                    {
                        ServiceBase[] ServicesToRun;
                        ServicesToRun = new ServiceBase[] 
                        { 
                            new GBoxService()
                        };
                        ServiceBase.Run(ServicesToRun);
                        return;
                    }
                    else if (s == "-client")
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new Form1());
                        return;
                    }
                    else if (s == "-debug")
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new Form1());
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors here, such as InstallUtil.exe failing to start, are written to the
                // console only, and no mode is started.
                System.Console.WriteLine(e.ToString());
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
        /// <summary>
        /// Looks up a top-level window by its exact title. If found, it restores the window, brings
        /// it to the foreground and returns true.
        /// </summary>
        public static bool FindAndActiveApp(string processName)
        {
            IntPtr h = (IntPtr)FindWindow(null,"PRINOZO Drop Box");
            if (h != IntPtr.Zero)
            {
                Program.ShowWindow((int)h, SW_RESTORE);
                Program.SetForegroundWindow(h);
                return true;
            }
            return false;
        }
        public static bool GetSettings()
        {
            string iniFile = System.AppDomain.CurrentDomain.BaseDirectory + @"\gbox.ini";
            // When gbox.ini is missing, the current field values are written as a new file and
            // kept. The in and out folders are created only on the path that reads an existing
            // file.
            if (!File.Exists(iniFile))
            {
                SaveSettings();
                return true;
            }
            StreamReader sr = File.OpenText(iniFile);
            string sIni = sr.ReadToEnd();
            // A missing, non-numeric or zero interval falls back to 3 minutes. MyIntParse
            // truncates, so a fractional value is cut toward zero.
            g_nInterval = MyIntParse(GetValue(sIni, "interval"));
            if (g_nInterval <= 0) g_nInterval = 3;
            // Keys missing from the file come back as empty strings or false. An absent server key
            // therefore disables that server rather than keeping the default.
            g_sBranchId1	 = GetValue(sIni, "branchid1");
            g_sServer1		 = GetValue(sIni, "server1");
            g_sUser1		 = GetValue(sIni, "user1");
            g_sPassword1	 = PRINOZODecodePwd(GetValue(sIni, "password1"));
            g_sCompany1		 = GetValue(sIni, "company1");
            g_bInvoice1		 = MyBooleanParse(GetValue(sIni, "invoice1"));
            g_bWorkSheet1	 = MyBooleanParse(GetValue(sIni, "worksheet1"));
            g_bItem1		 = MyBooleanParse(GetValue(sIni, "item1"));
            g_bButton1		 = MyBooleanParse(GetValue(sIni, "button1"));
            g_bExtra1		 = MyBooleanParse(GetValue(sIni, "extra1"));
            g_bVip1			 = MyBooleanParse(GetValue(sIni, "vip1"));
            g_sBranchId2	 = GetValue(sIni, "branchid2");
            g_sServer2		 = GetValue(sIni, "server2");
            g_sUser2		 = GetValue(sIni, "user2");
            g_sPassword2	 = PRINOZODecodePwd(GetValue(sIni, "password2"));
            g_sCompany2		 = GetValue(sIni, "company2");
            g_bInvoice2		 = MyBooleanParse(GetValue(sIni, "invoice2"));
            g_bWorkSheet2	 = MyBooleanParse(GetValue(sIni, "worksheet2"));
            g_bItem2		 = MyBooleanParse(GetValue(sIni, "item2"));
            g_bButton2		 = MyBooleanParse(GetValue(sIni, "button2"));
            g_bExtra2		 = MyBooleanParse(GetValue(sIni, "extra2"));
            g_bVip2			 = MyBooleanParse(GetValue(sIni, "vip2"));
            g_sStoreCode     = PRINOZODecodePwd(GetValue(sIni, "storecode"));
            //
            g_sServer3 = GetValue(sIni, "server3");
            g_sUser3 = GetValue(sIni, "user3");
            g_sPassword3 = PRINOZODecodePwd(GetValue(sIni, "password3"));
            g_sCompany3 = GetValue(sIni, "company3");
            g_bInvoice3 = MyBooleanParse(GetValue(sIni, "invoice3"));
            g_bItem3 = MyBooleanParse(GetValue(sIni, "item3"));
            //
            sr.Close();

            // The in folder receives downloaded packages; the out folder holds files the service
            // uploads on each pass.
            string actPath = System.AppDomain.CurrentDomain.BaseDirectory + @"\in";
            if (!System.IO.Directory.Exists(actPath))
            {
                System.IO.Directory.CreateDirectory(actPath);
            }
            actPath = System.AppDomain.CurrentDomain.BaseDirectory + @"\out";
            if (!System.IO.Directory.Exists(actPath))
            {
                System.IO.Directory.CreateDirectory(actPath);
            }
            return true;
        }
        /// <summary>
        /// Finds the first case-insensitive occurrence of the key anywhere in the text and skips
        /// one character after it for the '='. It returns the original-case text up to the next
        /// carriage return or the end. For "Interval=5\r\n" and key interval, i becomes 0 + 1 + 8 =
        /// 9, j is 10 and the result is "5". The first place the key text appears wins.
        /// </summary>
        public static string GetValue(string s, string skey)
        {
            string sLow = s.ToLower();
            skey = skey.ToLower();

            string result = "";
            int i = sLow.IndexOf(skey);

            if (i >= 0)
            {
                i = i + 1 + skey.Length;

                // Math.Min keeps the start index in range when the key ends the text. A key with
                // nothing after it yields an empty string.
                int j = sLow.IndexOf("\r", Math.Min(i, sLow.Length));
                if (j < 0) j = sLow.Length;

                if (j > i) result = s.Substring(i, j - i);
            }
            return result;
        }
        /// <summary>
        /// Adds a shift to each character code and writes the sum as a three-digit decimal. The
        /// shift starts at 0, rises by one per character and wraps after 7. For example, "ab"
        /// becomes 097 and 099, giving "097099".
        /// </summary>
        public static string PRINOZOEncodePwd(string s)
        {
            string retVal = "";

            int j = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char n = (char)(s[i] + j);
                j++;
                if (j > 7) j = 0;
                int m = n;
                retVal = retVal + String.Format("{0:D3}", m);
            }
            return retVal;
        }
        /// <summary>
        /// Reverses the encoder above: each three-digit group minus the same cycling shift gives
        /// one character, so "097099" yields "ab". A length that is not a multiple of three, or a
        /// group that comes to zero or below, gives an empty string, and so does empty input.
        /// </summary>
        public static string PRINOZODecodePwd(string s)
        {
            if (s.Length % 3 != 0) return "";
            string retVal = "";

            int j = 0;
            for (int i = 0; i < s.Length; i += 3)
            {
                string c = s.Substring(i, 3);
                int n = MyIntParse(c) - j;
                if (n <= 0) return "";
                retVal = retVal + (char)n;
                j++;
                if (j > 7) j = 0;
            }
            return retVal;
        }
        /// <summary>
        /// Writes every setting as Key=Value lines ending in \r\n, overwriting gbox.ini. Booleans
        /// are written as True or False; MyBooleanParse reads True back directly and False through
        /// bool.Parse.
        /// </summary>
        public static void SaveSettings()
        {
            string s = "";

            s = s + "Interval=" + g_nInterval.ToString() + "\r\n";

            s = s + "BranchId1=" + g_sBranchId1 + "\r\n";
            s = s + "Server1=" + g_sServer1 + "\r\n";
            s = s + "User1=" + g_sUser1 + "\r\n";
            s = s + "Password1=" + PRINOZOEncodePwd(g_sPassword1) + "\r\n";
            s = s + "Company1=" + g_sCompany1 + "\r\n";
            s = s + "Invoice1=" + g_bInvoice1.ToString() + "\r\n";
            s = s + "WorkSheet1=" + g_bWorkSheet1.ToString() + "\r\n";
            s = s + "Item1=" + g_bItem1.ToString() + "\r\n";
            s = s + "Button1=" + g_bButton1.ToString() + "\r\n";
            s = s + "Extra1=" + g_bExtra1.ToString() + "\r\n";
            s = s + "Vip1=" + g_bVip1.ToString() + "\r\n";
            //
            s = s + "BranchId2=" + g_sBranchId2 + "\r\n";
            s = s + "Server2=" + g_sServer2 + "\r\n";
            s = s + "User2=" + g_sUser2 + "\r\n";
            s = s + "Password2=" + PRINOZOEncodePwd(g_sPassword2) + "\r\n";
            s = s + "Company2=" + g_sCompany2 + "\r\n";
            s = s + "Invoice2=" + g_bInvoice2.ToString() + "\r\n";
            s = s + "WorkSheet2=" + g_bWorkSheet2.ToString() + "\r\n";
            s = s + "Item2=" + g_bItem2.ToString() + "\r\n";
            s = s + "Button2=" + g_bButton2.ToString() + "\r\n";
            s = s + "Extra2=" + g_bExtra2.ToString() + "\r\n";
            s = s + "Vip2=" + g_bVip2.ToString() + "\r\n";
            s = s + "StoreCode=" + PRINOZOEncodePwd(g_sStoreCode) + "\r\n";
            //
            s = s + "Server3=" + g_sServer3 + "\r\n";
            s = s + "User3=" + g_sUser3 + "\r\n";
            s = s + "Password3=" + PRINOZOEncodePwd(g_sPassword3) + "\r\n";
            s = s + "Company3=" + g_sCompany3 + "\r\n";
            s = s + "Invoice3=" + g_bInvoice3.ToString() + "\r\n";
            s = s + "Item3=" + g_bItem3.ToString() + "\r\n";

            string iniFile = System.AppDomain.CurrentDomain.BaseDirectory + @"\gbox.ini";
            File.WriteAllText(iniFile, s);
        }
        /// <summary>
        /// True when the text is non-empty and every character is a digit, '.', '-', '$' or the
        /// full-width yen sign. It does not check that these form a valid number, so "1-2" passes.
        /// </summary>
        public static bool TSIsDigit(string s)
        {
            if (s == null || s == "") return false;
            bool bOk = true;
            for (int i = 0; i < s.Length; i++)
            {
                if (!Char.IsDigit(s[i]) && s[i] != '.' && s[i] != '-' && s[i] != '$' && s[i] != '￥')
                {
                    bOk = false;
                    break;
                }
            }
            return bOk;
        }
        /// <summary>
        /// Accepts what TSIsDigit accepts as long as there is no '.'; "-12" passes, "1.0" does not.
        /// </summary>
        public static bool IsInteger(string s)
        {
            if (!TSIsDigit(s)) return false;
            bool bOk = true;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '.')
                {
                    bOk = false;
                    break;
                }
            }
            return bOk;
        }
        /// <summary>
        /// Returns 0 for blank or rejected text. Otherwise it parses the text as a double and the
        /// int cast truncates toward zero.
        /// </summary>
        public static int MyIntParse(string s)
        {
            s = s.Trim();
            if (s == null || s == "") return 0;
            if (!TSIsDigit(s)) return 0;
            return ((int)MyDoubleParse(s));
        }
        public static double MyDoubleParse(string s)
        {
            s = s.Trim();
            if (s == null || s == "") return 0;
            if (!TSIsDigit(s)) return 0;
            if (s.IndexOf("(") == 0 && s.IndexOf(")") == s.Length - 1)
            {
                s = s.Replace("(", "");
                s = s.Replace(")", "");
                s = "-" + s;
            }
            // Text that TSIsDigit accepts but double.Parse rejects, such as "$5" or "1-2", ends up
            // as 0 through the catch below.
            double retVal = 0.0;

            try
            {
                retVal = double.Parse(s);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return retVal;
        }
        /// <summary>
        /// Blank, "0" and "off" are false, while "1" and the listed spellings of on and true are
        /// true. Anything else goes to bool.Parse, which accepts true or false in any case; text it
        /// rejects yields false.
        /// </summary>
        public static bool MyBooleanParse(string s)
        {
            s = s.Trim();
            if (s == null || s == "" || s == "0") return false;
            if (s == "1") return true;
            if (s == "on") return true;
            if (s == "true") return true;
            if (s == "True") return true;
            if (s == "On") return true;
            if (s == "ON") return true;
            if (s == "TRUE") return true;
            if (s == "off") return false;
            bool retVal = false;
            try
            {
                retVal = bool.Parse(s);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return retVal;
        }
    }
}
