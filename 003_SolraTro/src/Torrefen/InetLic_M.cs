/*
 * Reads, writes and checks per-module license settings in two ways. LocLic reads a server, a port
 * and a per-module on/off flag from a key=value file beside the assembly. It then sends GetLic,
 * TestLic or DelLic commands to that TCP server, re-polls every 60 seconds on a timer and caches
 * the answer in flagvalid. InetLic keeps user, password and per-module license strings in
 * key=value files and mirrors each module string in the current user's registry, accepting a file
 * entry only when the registry copy matches it. SectionInet carries one parsed line so edits can
 * rewrite a file while keeping lines that have no '='.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Net.Sockets;
using ElriBex;

namespace Torrefen
{
    class GenLicLoc
    {
        /// <summary>
        /// Makes the wire form used by GetDataFromServer. It reverses the text, takes its UTF-16
        /// bytes, Base64-encodes them, takes the UTF-16 bytes of that Base64 text and hex-encodes
        /// them with DataDE. For example, "ab" becomes "ba", then bytes 62 00 61 00, then
        /// "YgBhAA==", and then the hex of that text's UTF-16 bytes.
        /// </summary>
        public static string GetEncodedString(string sin)
        {
            string scod = LicWorker.ReverseString(sin);
            byte[] buffer = Encoding.Unicode.GetBytes(scod);
            scod = Convert.ToBase64String(buffer);
            buffer = Encoding.Unicode.GetBytes(scod);
            scod = DataDE.GetHex(buffer);
            return scod;
        }
        /// <summary>
        /// Returns the DataDE hex form of the SHA-256 hash of the string's UTF-16 bytes. The result
        /// matches InetLic.GenSecForPass for the same input.
        /// </summary>
        public static string GetSecForString(string Data)
        {
            SHA256 sha256 = SHA256.Create();
            byte[] bytes = Encoding.Unicode.GetBytes(Data);
            byte[] hash = sha256.ComputeHash(bytes);

            string encdata = DataDE.GetHex(hash);
            sha256.Dispose();
            return encdata;
        }
        /// <summary>
        /// Undoes GetEncodedString step by step in reverse order: hex to bytes, UTF-16 to Base64
        /// text, Base64 to bytes, UTF-16 to text, then reverse. Input that is not hex of UTF-16
        /// Base64 throws, which GetDataFromServer catches.
        /// </summary>
        public static string GetDecodedString(string shex)
        {
            byte[] buffer =DataDE.ToBytes(shex);
            string scod = Encoding.Unicode.GetString(buffer);
            buffer = Convert.FromBase64String(scod);
            scod = Encoding.Unicode.GetString(buffer);
            scod = LicWorker.ReverseString(scod);
            return scod;
        }
    }
    class LocLic
    {
        /// <summary>
        /// File name read from the DorriTia subfolder of the assembly's directory by GetLicData and
        /// SetLicData.
        /// </summary>
        static readonly string FLicName = "RlocLic.lic";

        /// <summary>
        /// Re-polls the server with GetLic once started by GetLicStatus. The tick handler is
        /// attached only once, guarded by ModuleId being 0.
        /// </summary>
        private static System.Timers.Timer timer = new System.Timers.Timer();
        private static int timerInterval = 60; // in seconds
        /// <summary>
        /// Zero means no session has been registered yet. GetLicStatus sets it to the current
        /// DateTime ticks, and that number identifies this process to the server in every request.
        /// </summary>
        private static long ModuleId = 0;
        /// <summary>
        /// Filled from the license file by GetLicStatus. Port keeps 10123 when the file's port is
        /// missing or does not parse to a non-zero number.
        /// </summary>
        private static string Server = "";
        private static int Port = 10123;
        private static string ModuleName = "";
        /// <summary>
        /// Cached answer: 1 valid, -1 refused, 0 unknown or error. timer_Tick and GetLicStatus's
        /// cached path go through oLock; the other writes do not.
        /// </summary>
        private static int flagvalid = 0;
        private static readonly object oLock = new object();

        /// <summary>
        /// Since the static field DelLic keeps this instance reachable, its finalizer can run only
        /// when the runtime finalizes remaining objects at unload. It sends DelLic only if a module
        /// and session id exist and the last known state was valid.
        /// </summary>
        private sealed class Destructor
        {
            ~Destructor()
            {
                if (ModuleName.Length > 0 && ModuleId != 0)
                {
                    if (flagvalid == 1)
                        GetDataFromServer("DelLic");
                }
            }
        }

        private static readonly Destructor DelLic = new Destructor();

        /// <summary>
        /// Runs on a timer thread every timerInterval seconds. Any answer other than exactly "True"
        /// or "False", including "" from a failed connection, drops the cache to 0.
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            string sAnswer = LocLic.GetDataFromServer("GetLic");
            lock (oLock)
            {
                if (sAnswer == "True")
                    flagvalid = 1;
                else if (sAnswer == "False")
                    flagvalid = -1;
                else
                    flagvalid = 0;
            }
        }

        /// <summary>
        /// Sends one request per call on a new connection: command#encoded(ModuleName#ModuleId).
        /// For example, module "M" with id 5 sends "GetLic#" followed by GetEncodedString("M#5").
        /// It returns the first '#'-separated field of the decoded reply, "Error" if the reply has
        /// fewer than two fields, or "" on any exception.
        /// </summary>
        private static string GetDataFromServer(string scommand)
        {
            try
            {
                TcpClient client = new TcpClient();
                client.Connect(Server, Port);
                NetworkStream stream = client.GetStream();
                // ModuleId goes out as decimal ticks, so every call from the same process carries
                // the same session id.
                string sa = ModuleName+"#"+ModuleId.ToString();
                string sb = GenLicLoc.GetEncodedString(sa);
                sa = scommand + "#" + sb;
                byte[] data = Encoding.Unicode.GetBytes(sa);
                stream.Write(data,0,data.Length);
                
                byte[] bin = new byte[1024];
                StringBuilder sb_in = new StringBuilder();
                // Reads for up to one second per Read call. The loop keeps reading in 1024-byte
                // chunks while more bytes are already waiting, so a reply sent in pieces with a
                // delay can be cut short.
                stream.ReadTimeout = 1_000;
                do
                {
                    int bytes = stream.Read(bin, 0, bin.Length);
                    // Each chunk is decoded on its own as UTF-16. This relies on the 1024-byte
                    // buffer, being even, not splitting a character when the reply arrives in
                    // even-sized pieces.
                    sb_in.Append(Encoding.Unicode.GetString(bin, 0, bytes));
                } while (stream.DataAvailable);


                stream.Close();
                client.Close();
                sb = sb_in.ToString();
                string [] sa1 = GenLicLoc.GetDecodedString(sb).Split('#');
                if (sa1.Length < 2)
                    return "Error";

                return sa1[0];
            }
            catch (Exception)
            {
                return "";
                
            }
        }

        /// <summary>
        /// Asks once with TestLic and reports 1 only for an exact "True". Errors and "False" both
        /// give 0, and neither the timer nor flagvalid is touched.
        /// </summary>
        public static int TestLicFromServer()
        {
            string sAnswer = GetDataFromServer("TestLic");
            if (sAnswer == "True")
                return 1;
            return 0;
        }
        /// <summary>
        /// Stops polling and clears the cache before telling the server. With no module or session
        /// registered it reports success without any network call. ModuleId is kept, so a later
        /// GetLicStatus reuses the same session id.
        /// </summary>
        public static int DelLicFromServer()
        {
            timer.Stop();
            flagvalid = 0;
            if (ModuleName.Length > 0 && ModuleId != 0)
            {
                string sAnswer = GetDataFromServer("DelLic");
                if (sAnswer == "True")
                    return 1;
                return 0;
            }
            else
                return 1;
            
        }
        // 1 - valid
        // -1 - novalid (blocked or any other)
        // 0 - error
        public static int GetLicStatus(string Module, bool reconnect = false)
        {
            if (reconnect)
            {
                timer.Stop();
                flagvalid = 0;
            }
            int retflagvalid = 0;
            // While polling runs, the call only returns the last value the timer stored and
            // ignores Module.
            if (timer.Enabled)
            {
                lock (oLock)
                {
                    retflagvalid = flagvalid;
                }
                return retflagvalid;
            }
            
            ModuleName = Module;
            // These locals hide the static Server and Port fields, which is why the fields are
            // written below as LocLic.Server and LocLic.Port.
            string Server = "";
            string Port = "";
            string Active = "";

            GetLicData(ref Server, ref Port, ref Active, ModuleName);
            if (Server.Length == 0)
                return 0;
            
            // The module's line in the license file must read exactly "1"; a missing line leaves
            // Active at "0".
            if (Active != "1")
                return 0;

            LocLic.Server = Server;
            int iPort;
            Int32.TryParse(Port, out iPort);
            if (iPort != 0)
                LocLic.Port = iPort;

            // Runs only on the first successful configuration read, so a reconnect keeps the
            // session id and does not attach a second Elapsed handler.
            if (ModuleId == 0)
            {
                ModuleId = DateTime.Now.Ticks;
                timer.Interval = timerInterval * 1_000;
                timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Tick);
                
            }
            string sAnswer="";
            // GetLic is sent twice and only the second answer is kept. GetDataFromServer already
            // turns exceptions into "", so these catch blocks only guard against anything it lets
            // through.
            try
            {
                sAnswer = GetDataFromServer("GetLic");
            }
            catch { }
            try
            {
                sAnswer = GetDataFromServer("GetLic");
            }
            catch { }
            // Both a definite "True" and a definite "False" start polling. Any other answer
            // returns 0 with the timer stopped, so the next call tries the whole sequence again.
            if (sAnswer == "True")
            {
                flagvalid = 1;
                timer.Start();
                return 1;
            }
            if (sAnswer == "False")
            {
                flagvalid = -1;
                timer.Start();
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Fills the three outputs from the file, or leaves "", "" and "0" when it is absent. Later
        /// lines with the same key overwrite earlier ones, and an empty ModuleName never sets
        /// Active.
        /// </summary>
        public static void GetLicData(ref string Server, ref string Port, ref string Active, string ModuleName)
        {
            string sLocPath = Path.GetDirectoryName(
                                System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";

            // The literal is non-empty, so the DorriTia subfolder is always appended.
            if ("DorriTia".Length > 0)
                sLocPath = sLocPath + "DorriTia\\";

            string FName = sLocPath + FLicName;
            Server = "";
            Port = "";
            Active = "0";
            
            if (!File.Exists(FName))
            {
                return;
            }
            List<SectionInet> LocLic = GetFileLoc(FName);
            foreach (SectionInet sc in LocLic)
            {
                if ("Server" == sc.Par)
                    Server = sc.Val;
                if ("Port" == sc.Par)
                    Port = sc.Val;
                if (ModuleName.Length > 0)
                {
                    if (ModuleName == sc.Par)
                        Active = sc.Val;
                }
            }
        }

        /// <summary>
        /// Turns each line into a SectionInet. Only text before the first '=' and between the first
        /// and second '=' are kept, so "a=b=c" gives Par "a" and Val "b". Lines without '=' keep
        /// Par "" and survive only through Line.
        /// </summary>
        private static List<SectionInet> GetFileLoc(string sfile)
        {
            List<SectionInet> list = new List<SectionInet>();
            if (!File.Exists(sfile)) return list;
            SectionInet sec;
            string s;
            string[] split;
            using (StreamReader sr = new StreamReader(sfile))
            {
                while ((s = sr.ReadLine()) != null)
                {
                    sec = new SectionInet();
                    sec.Line = s;
                    split = s.Split('=');
                    if (split.Length >= 2)
                    {
                        sec.Par = split[0];
                        sec.Val = split[1];
                    }
                    list.Add(sec);
                }
            }
            return list;
        }

        /// <summary>
        /// Creates the file with Server, Port and, for a non-empty module, its flag when the file
        /// is missing. Otherwise it updates or appends those keys and rewrites every line in the
        /// original order. Any exception, such as an unwritable folder, yields false.
        /// </summary>
        public static bool SetLicData(string Server, string Port, string Active, string ModuleName)
        {
            string sLocPath = Path.GetDirectoryName(
                                System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";

            if ("DorriTia".Length > 0)
                sLocPath = sLocPath + "DorriTia\\";

            string FName = sLocPath + FLicName;
            try
            {
                string s;
                if (!File.Exists(FName))
                {
                    if (!Directory.Exists(sLocPath)) Directory.CreateDirectory(sLocPath);
                    using (StreamWriter sw = new StreamWriter(FName))
                    {
                        
                        s="Server=" + Server;
                        sw.WriteLine(s);
                        
                        s="Port=" + Port;
                        sw.WriteLine(s);
                        if (ModuleName.Length>0)
                        {
                            s=ModuleName + "=" + Active;
                            sw.WriteLine(s);
                        }
                    }
                    return true;
                }
                // GetSectionLoc returns the same object held in the list, so setting Val here
                // changes what is written back below.
                List<SectionInet> LocLic = GetFileLoc(FName);
                SectionInet sec = GetSectionLoc(ref LocLic, "Server");
                sec.Val = Server;
                sec = GetSectionLoc(ref LocLic, "Port");
                sec.Val = Port;
                if (ModuleName.Length > 0)
                {
                    sec = GetSectionLoc(ref LocLic, ModuleName);
                    sec.Val = Active;
                }
                using (StreamWriter sw = new StreamWriter(FName))
                {
                    foreach (SectionInet sc in LocLic)
                    {
                        // Keyed lines are rebuilt from Par and Val, while lines without a key are
                        // written back as read.
                        if (sc.Par.Length > 0)
                        {
                            s = sc.Par + "=" + sc.Val;
                            sw.WriteLine(s);
                        }
                        else
                        {
                            s = sc.Line;
                            sw.WriteLine(s);
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the first entry whose key matches. If none matches, it appends a new one with an
        /// empty Line, so new keys go at the end of the file.
        /// </summary>
        private static SectionInet GetSectionLoc(ref List<SectionInet> list, string sPar)
        {
            foreach(SectionInet sc in list)
            {
                if (sPar == sc.Par) return sc;
            }
            list.Add(new SectionInet() { Line = "", Par = sPar, Val = "" });
            return list[list.Count - 1];
        }

    }
    class InetLic
    {
        static readonly string FLicName = "RinetLic.lic";
        /// <summary>
        /// Registry path under HKEY_CURRENT_USER where each module's license string is stored as a
        /// value named after the module.
        /// </summary>
        static readonly string HKey = @"Software\Microsoft\Shared";
        
        /// <summary>
        /// Returns "" when the key or value is missing. Otherwise it returns the stored value's
        /// text, which GetLicData compares with the file's module line.
        /// </summary>
        private static string GetLicR(string HParam)
        {
            RegistryKey k = Registry.CurrentUser.OpenSubKey(HKey, false);
            if (k == null) return "";
            object o = k.GetValue(HParam);
            if (o == null) return "";
            return o.ToString();
        }
        /// <summary>
        /// Return codes: -1 for an empty string (nothing written), -2 when the key cannot be opened
        /// or created, -3 when writing the value fails, and 1 on success.
        /// </summary>
        private static int SaveLicR(string slic, string HParam)
        {
            if (slic.Length == 0) return -1;
            RegistryKey k;
            try
            {
                k = Registry.CurrentUser.CreateSubKey(HKey, true);
                if (k == null) return -2;
            }
            catch { return -2; }
            try
            {
                k.SetValue(HParam, slic);
            }
            catch { return -3; }
            return 1;
        }
        /// <summary>
        /// Scans every RinetLic.lic below the parent of the assembly's folder, then the one in
        /// %AppData%\DorriTia\Lic. It adds one InetData per file only when user, password, module
        /// string, module "_sec" string and registry copy are all non-empty and the registry copy
        /// equals the file's module string. The list is cleared first, so it holds only this call's
        /// results.
        /// </summary>
        public static void GetLicData(List<InetData> inetDatas, string ModuleName, ref string User, ref string Password)
        {
            string FRealName = Environment.ExpandEnvironmentVariables("%AppData%") + "\\DorriTia\\Lic\\" + FLicName;

            User = "";
            Password = "";
            inetDatas.Clear();
            string Data;
            string secData;
            string RData;
            InetData id;

            List<string> Files = new List<string>();
            string ImplementingFile = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string ImplementingFolder = Path.GetDirectoryName(Path.GetDirectoryName(ImplementingFile));
            // A failing recursive search, such as an inaccessible folder, is swallowed, leaving
            // only the AppData file to check.
            try
            {
                string[] sarr = Directory.GetFiles(ImplementingFolder, FLicName, SearchOption.AllDirectories);


                foreach (string s in sarr)
                {
                    Files.Add(s);
                }
            }
            catch { }
            
            if (File.Exists(FRealName)) 
                Files.Add(FRealName);

            string sSecModule = ModuleName + "_sec";
            foreach (string sFile in Files)
            {
                // Module values are reset for each file, but User and Password are not. A file
                // without its own credentials is therefore judged with the last ones seen in an
                // earlier file.
                Data = "";
                secData = "";
                RData = "";
                List<SectionInet> LocLic = GetFileInet(sFile);
                foreach (SectionInet sc in LocLic)
                {
                    if ("User" == sc.Par)
                        User = sc.Val;
                    if ("Password" == sc.Par)
                        Password = sc.Val;
                    if (ModuleName.Length > 0)
                    {
                        if (ModuleName == sc.Par)
                        {
                            Data = sc.Val;
                            RData = InetLic.GetLicR(ModuleName);
                        }
                        if (sSecModule == sc.Par)
                            secData = sc.Val;
                    }
                }
                if (User.Length > 0 && Password.Length > 0 && Data.Length>0 && RData.Length>0 && secData.Length > 0)
                {
                    if (RData == Data)
                    {
                        id = new InetData() { User = User, Password = Password, Data = Data, RData = RData, secData = secData };
                        inetDatas.Add(id);
                    }
                }
            }
        }

        /// <summary>
        /// Single-result form of GetLicData that searches only the install folder tree and returns
        /// early when no file is found. Values from later files overwrite earlier ones, and no
        /// registry match is checked.
        /// </summary>
        public static void GetLicData_old(ref string User, ref string Password, ref string Data, ref string secData, string ModuleName,ref string RData)
        {
            User = "";
            Password = "";
            Data = "";
            secData = "";
            RData = "";

            // попытка получить лицензионный ключ из файлов в папке установки
            List<string> Files = new List<string>();
            string ImplementingFile = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string ImplementingFolder = Path.GetDirectoryName(Path.GetDirectoryName(ImplementingFile));
            string[] sarr = Directory.GetFiles(ImplementingFolder, FLicName, SearchOption.AllDirectories);


            if (sarr.Length == 0)
                return;

            foreach (string s in sarr)
            {
                Files.Add(s);
            }
            foreach (string sFile in Files)
            {
                string sSecModule = ModuleName + "_sec";
                List<SectionInet> LocLic = GetFileInet(sFile);
                foreach (SectionInet sc in LocLic)
                {
                    if ("User" == sc.Par)
                        User = sc.Val;
                    if ("Password" == sc.Par)
                        Password = sc.Val;
                    if (ModuleName.Length > 0)
                    {
                        if (ModuleName == sc.Par)
                        {
                            Data = sc.Val;
                            RData = InetLic.GetLicR(ModuleName);
                        }
                        if (sSecModule == sc.Par)
                            secData = sc.Val;
                    }
                }
            }
        }

        /// <summary>
        /// Writes only to the AppData file. An empty Data or secData leaves the existing module
        /// lines unchanged rather than clearing them. Each written Data is also stored in the
        /// registry, and SaveLicR's return code is ignored.
        /// </summary>
        public static bool SetLicData(string User, string Password, string Data, string secData, string ModuleName)
        {
            string FName = Environment.ExpandEnvironmentVariables("%AppData%") + "\\DorriTia\\Lic\\" + FLicName;
            string sLocPath = Path.GetDirectoryName(FName) + "\\";

            string s;
            string ssec = ModuleName + "_sec";
            try
            {
                if (!File.Exists(FName))
                {
                    if (!Directory.Exists(sLocPath)) Directory.CreateDirectory(sLocPath);
                    using (StreamWriter sw = new StreamWriter(FName))
                    {
                        s = "User=" + User;
                        sw.WriteLine(s);
                        s = "Password=" + Password;
                        sw.WriteLine(s);
                        if (ModuleName.Length > 0)
                        {
                            if (Data.Length > 0)
                            {
                                s = ModuleName + "=" + Data;
                                sw.WriteLine(s);
                                SaveLicR(Data, ModuleName);
                            }
                            if (secData.Length > 0)
                            {
                                s = ssec + "=" + secData;
                                sw.WriteLine(s);
                            }
                        }
                    }
                    return true;
                }
                // Existing file: the credentials are always replaced, module lines are updated or
                // appended, and the file is rewritten in the original line order.
                List<SectionInet> Lic = GetFileInet(FName);
                SectionInet sec = GetSectionInet(ref Lic, "User");
                sec.Val = User;
                sec = GetSectionInet(ref Lic, "Password");
                sec.Val = Password;
                if (ModuleName.Length > 0)
                {
                    if (Data.Length > 0)
                    {
                        sec = GetSectionInet(ref Lic, ModuleName);
                        sec.Val = Data;
                        SaveLicR(Data, ModuleName);
                    }
                    if (secData.Length > 0)
                    {
                        sec = GetSectionInet(ref Lic, ssec);
                        sec.Val = secData;
                    }
                }
                using (StreamWriter sw = new StreamWriter(FName))
                {
                    foreach (SectionInet sc in Lic)
                    {
                        if (sc.Par.Length > 0)
                        {
                            s = sc.Par + "=" + sc.Val;
                            sw.WriteLine(s);
                        }
                        else
                        {
                            s = sc.Line;
                            sw.WriteLine(s);
                        }
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Removes the module line and its "_sec" line from every file GetLicData would scan,
        /// rewriting each one. For each file it overwrites the registry value with "@@@@@", so the
        /// registry no longer matches any file string. Errors from the directory search happen
        /// before the try block and are not turned into false.
        /// </summary>
        public static bool RemoveLicData(string ModuleName)
        {
            string FName = Environment.ExpandEnvironmentVariables("%AppData%") + "\\DorriTia\\Lic\\" + FLicName;

            List<string> Files = new List<string>();
            string ImplementingFile = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string ImplementingFolder = Path.GetDirectoryName(Path.GetDirectoryName(ImplementingFile));
            string[] sarr = Directory.GetFiles(ImplementingFolder, FLicName, SearchOption.AllDirectories);

            string s;
            foreach (string r in sarr)
            {
                Files.Add(r);
            }
            if (File.Exists(FName))
                Files.Add(FName);

            string ssec = ModuleName + "_sec";
            try
            {
                foreach(string FN in Files)
                {
                    FName = FN;
                    if (File.Exists(FName))
                    {
                        List<SectionInet> Lic = GetFileInet(FName);
                        using (StreamWriter sw = new StreamWriter(FName))
                        {
                            foreach (SectionInet sc in Lic)
                            {
                                if (ModuleName != sc.Par && ssec != sc.Par)
                                {
                                    if (sc.Par.Length > 0)
                                    {
                                        s = sc.Par + "=" + sc.Val;
                                        sw.WriteLine(s);
                                    }
                                    else
                                    {
                                        s = sc.Line;
                                        sw.WriteLine(s);
                                    }
                                }
                            }
                        }
                        SaveLicR("@@@@@", ModuleName);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Works only on RlocLic-style placement, the DorriTia subfolder of the assembly's folder,
        /// but with the RinetLic.lic name. A missing file counts as success without touching the
        /// registry.
        /// </summary>
        public static bool RemoveLicData_old(string ModuleName)
        {
            string sLocPath = Path.GetDirectoryName(
                                System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";

            if ("DorriTia".Length > 0)
                sLocPath = sLocPath + "DorriTia\\";

            string FName = sLocPath + FLicName;
            string s;
            string ssec = ModuleName + "_sec";
            try
            {
                if (!File.Exists(FName))
                {
                    return true;
                }
                List<SectionInet> Lic = GetFileInet(FName);
                using (StreamWriter sw = new StreamWriter(FName))
                {
                    foreach (SectionInet sc in Lic)
                    {
                        if (ModuleName != sc.Par && ssec != sc.Par)
                        {
                            if (sc.Par.Length > 0)
                            {
                                s = sc.Par + "=" + sc.Val;
                                sw.WriteLine(s);
                            }
                            else
                            {
                                s = sc.Line;
                                sw.WriteLine(s);
                            }
                        }
                    }
                }
                SaveLicR("@@@@@", ModuleName);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Same lookup-or-append rule as LocLic.GetSectionLoc, applied to InetLic's files.
        /// </summary>
        private static SectionInet GetSectionInet(ref List<SectionInet> list, string sPar)
        {
            foreach (SectionInet sc in list)
            {
                if (sPar == sc.Par) return sc;
            }
            list.Add(new SectionInet() { Line = "", Par = sPar, Val = "" });
            return list[list.Count - 1];
        }

        /// <summary>
        /// Checks secData against Data and decodes an expiry-style timestamp from Data, returning
        /// DateTime.MinValue on any mismatch or parse error. secData as built by GenSecForLic is 20
        /// + 32 + 20 = 72 characters. Dropping 20, reversing and dropping 20 again leaves 32
        /// characters, the MD5 hex that was reversed at creation.
        /// </summary>
        public static DateTime GetLicDate(string Data, string secData, string module)
        {
            DateTime emptyDate = DateTime.MinValue;

            if (Data.Length == 0 || secData.Length == 0) return emptyDate;
            try
            {
                string subSecData = secData.Substring(20);
                subSecData = LicWorker.ReverseString(subSecData);
                subSecData = subSecData.Substring(20);

                // The same drop-reverse-drop steps applied to Data must leave a hex number of
                // seconds after the Unix epoch. For example, a remainder of "3C" gives 60 seconds
                // after the epoch, which is then converted to local time.
                string sec = Data;
                sec = sec.Substring(20);
                sec = LicWorker.ReverseString(sec);
                sec = sec.Substring(20);

                MD5 md5Hasher = new MD5CryptoServiceProvider();
                ASCIIEncoding ascii = new ASCIIEncoding();
                byte[] bytes = ascii.GetBytes(Data + module);

                string hashString = DataDE.GetHex(md5Hasher.ComputeHash(bytes));
                md5Hasher.Dispose();

                // The hash must match exactly, including case, so it depends on DataDE.GetHex
                // producing the same form in both places.
                if (subSecData != hashString) return emptyDate;

                long lsec = long.Parse(sec, System.Globalization.NumberStyles.HexNumber);
                DateTime dt_1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                emptyDate = dt_1970.AddSeconds(lsec).ToLocalTime();
                return emptyDate;
            }
            catch
            {
                return emptyDate;
            }
        }

        /// <summary>
        /// Builds the value that GetLicDate verifies. It wraps the reversed MD5 hex of the ASCII
        /// bytes of Data+module in 20 random hex digits on each side. Since Next(0,15) yields 0 to
        /// 14, the padding digits run from 0 to E.
        /// </summary>
        public static string GenSecForLic (string Data, string module)
        {
            string encrypted_data = "";
            string data = "";
            System.Random rnd = new System.Random();
            for (int i=0;i<20;i++)
                encrypted_data = encrypted_data+rnd.Next(0,15).ToString("X");
            MD5 md5Hasher = new MD5CryptoServiceProvider();
            ASCIIEncoding ascii = new ASCIIEncoding();
            byte[] bytes = ascii.GetBytes(Data+module);
            data = DataDE.GetHex(md5Hasher.ComputeHash(bytes));
            md5Hasher.Dispose();
            data = LicWorker.ReverseString(data);
            encrypted_data = encrypted_data + data;
            for (int i = 0; i < 20; i++)
                encrypted_data = encrypted_data + rnd.Next(0, 15).ToString("X");
            return encrypted_data;
        }

        /// <summary>
        /// Same computation as GenLicLoc.GetSecForString: SHA-256 of the UTF-16 bytes, returned as
        /// DataDE hex.
        /// </summary>
        public static string GenSecForPass(string Data)
        {
            SHA256 sha256 = SHA256.Create();
            byte[] bytes = Encoding.Unicode.GetBytes(Data);
            byte[] hash = sha256.ComputeHash(bytes);

            string encdata = DataDE.GetHex(hash);
            sha256.Dispose();
            return encdata;
        }
        /// <summary>
        /// Same steps as GenLicLoc.GetEncodedString, so GenLicLoc.GetDecodedString reverses its
        /// output.
        /// </summary>
        public static string GetEncodedPassword(string sin)
        {
            string scod=LicWorker.ReverseString(sin);
            byte[] buffer = Encoding.Unicode.GetBytes(scod);
            scod = Convert.ToBase64String(buffer);
            buffer= Encoding.Unicode.GetBytes(scod);
            scod = DataDE.GetHex(buffer);
            return scod;
        }

        /// <summary>
        /// Same line parsing as LocLic.GetFileLoc. A missing file gives an empty list, which lets
        /// callers treat it as a file with no keys.
        /// </summary>
        private static List<SectionInet> GetFileInet(string sfile)
        {
            List<SectionInet> list = new List<SectionInet>();
            if (!File.Exists(sfile)) return list;
            SectionInet sec;
            string s;
            string[] split;
            using (StreamReader sr = new StreamReader(sfile))
            {
                while ((s = sr.ReadLine()) != null)
                {
                    sec = new SectionInet();
                    sec.Line = s;
                    split = s.Split('=');
                    if (split.Length >= 2)
                    {
                        sec.Par = split[0];
                        sec.Val = split[1];
                    }
                    list.Add(sec);
                }
            }
            return list;
        }
    }
    /// <summary>
    /// One line of a license file: Line is the raw text, and Par and Val are the key and value when
    /// the line contains '='. Empty defaults let callers test Par.Length without null checks.
    /// </summary>
    class SectionInet
    {
        public string Line="";
        public string Par="";
        public string Val="";
    }
    /// <summary>
    /// One accepted license record from InetLic.GetLicData. RData is the registry copy, which
    /// equals Data in every record that method adds.
    /// </summary>
    class InetData
    {
        public string User = "";
        public string Password = "";
        public string Data = "";
        public string secData = "";
        public string RData = "";
    }
}
