/*
 * Wraps a running Revit session in two helpers and offers static launch, preference and dialog
 * helpers. Rvt holds the session objects and the name and folder of the open model:
 * ReadPathFileName splits the model's PathName into FilePath and FileName. GetActiveWindow finds
 * the version string in VerRevit, either from the application object or, as a fallback, from the
 * foreground window title, and returns that window's handle only when it succeeds. Ard owns two
 * registry keys under HKEY_CURRENT_USER, created when the class is first used. Its launch methods
 * stop running copies of a named process, write fixed values to those keys and then start an
 * external executable with a hidden window. The remaining Ard methods save preferences after
 * clearing a credential, open a fixed web page, and show an information dialog after making sure
 * the language tables are loaded.
 */
using System;
using System.Windows.Forms;
using System.IO;

using BIM;

using Autodesk.AutoCAD.DatabaseServices;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Structure;

namespace KernelDichiarazioni
{
    /// <summary>
    /// Holds the Revit application, document and element references plus the derived path, name and
    /// version strings; the string fields keep their defaults until ReadPathFileName or
    /// GetActiveWindow overwrite them.
    /// </summary>
    public class Rvt
    {
        public Autodesk.Revit.ApplicationServices.Application App;
        public Autodesk.Revit.UI.UIDocument UIDoc;
        /// <summary>
        /// Only this field's PathName is read by the local-file branches of ReadPathFileName, so it
        /// must be set before that call.
        /// </summary>
        public Autodesk.Revit.DB.Document Doc;
        public Autodesk.Revit.DB.Element Elem;
        public ElementSetIterator Iter;
        /// <summary>
        /// Returns the handle of the window that currently has focus, declared here as a 32-bit int
        /// rather than IntPtr.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetForegroundWindow();
        /// <summary>
        /// Copies up to count characters of the window title into text and returns the number
        /// copied, so 0 means no title or an invalid handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowText(int hWnd, System.Text.StringBuilder text, int count);
        /// <summary>
        /// Filled by GetActiveWindow with a four-digit year string, or left empty when no version
        /// can be found.
        /// </summary>
        public string VerRevit;
        /// <summary>
        /// Default name and also the value restored by every catch in ReadPathFileName when the
        /// path cannot be split.
        /// </summary>
        public string FileName = Dichiarazioni_Globali.Progetto_Vuoto;
        /// <summary>
        /// Default folder, also restored when the path cannot be split.
        /// </summary>
        public string FilePath = "C:\\";
        public string AppPath = "C:\\";
        public string AppName = BIM.IO_BIM.NomeProdotto;

        public Rvt()
        {
        }

        /// <summary>
        /// Splits the model path at its last separator into FilePath, which keeps the trailing
        /// separator, and FileName, which drops the separator and the last four characters.
        /// Example: "C:\Proj\Casa.rvt" has length 16 and its last backslash at index 7, so FilePath
        /// is "C:\Proj\" and FileName is Substring(8, 16 - 7 - 5 = 4), which is "Casa". Any
        /// exception inside the try puts back the defaults.
        /// </summary>
        public void ReadPathFileName()
        {
            int I1 = 0;
            string Sstring;;
            // The version tested here is the one held by RRD.Revit, not this instance's VerRevit;
            // for "2018" the cloud check is skipped and the local backslash rule is used.
            if (RRD.Revit.VerRevit != "2018")
            {
                if (RRD.Revit.Doc.IsModelInCloud == true)
                {
                    // For cloud models the path comes from the active UI document, not from Doc,
                    // and is split on forward slashes instead of backslashes.
                    Sstring = RRD.IstanzaRevit.Application.ActiveUIDocument.Document.PathName;

                    try
                    {
                        // With no "/" the index is -1, so FilePath becomes empty and FileName
                        // starts at character 0.
                        I1 = Sstring.LastIndexOf("/");
                        FilePath = Sstring.Substring(0, I1 + 1);
                        // A path of three characters or fewer gives a negative length here, which
                        // throws and is handled by the catch below.
                        FileName = Sstring.Substring(I1 + 1, Sstring.Length - I1 - 5);
                    }
                    catch
                    {
                        FilePath = "C:\\";
                        FileName = Dichiarazioni_Globali.Progetto_Vuoto;
                    }
                }
                else
                {
                    // A model that has never been saved has an empty PathName; LastIndexOf then
                    // returns -1 and the length works out to 0 + 1 - 5 = -4, so Substring throws
                    // and the defaults are restored.
                    Sstring = Doc.PathName;

                    try
                    {
                        // A PathName that throws here is caught, but the PathName read itself sits
                        // outside the try.
                        I1 = Sstring.LastIndexOf("\\");
                        FilePath = Sstring.Substring(0, I1 + 1);
                        FileName = Sstring.Substring(I1 + 1, Sstring.Length - I1 - 5);
                    }
                    catch
                    {
                        FilePath = "C:\\";
                        FileName = Dichiarazioni_Globali.Progetto_Vuoto;
                    }
                }
            }
            else
            {
                // Same splitting rule as the local branch above.
                Sstring = Doc.PathName;


                try
                {
                    I1 = Sstring.LastIndexOf("\\");
                    FilePath = Sstring.Substring(0, I1 + 1);
                    FileName = Sstring.Substring(I1 + 1, Sstring.Length - I1 - 5);
                }
                catch
                {
                    FilePath = "C:\\";
                    FileName = Dichiarazioni_Globali.Progetto_Vuoto;
                }
            }
        }

        /// <summary>
        /// Returns the foreground window handle when its title contains "Revit" and a version could
        /// be found, otherwise 0. VerRevit is cleared and refilled on every call that reaches the
        /// Revit check.
        /// </summary>
        public int GetActiveWindow()
        {
            int I1 = 0;
            // The 256-character buffer matches the count passed to GetWindowText, so longer titles
            // are cut short.
            System.Text.StringBuilder title = new System.Text.StringBuilder(256);
            I1 = GetForegroundWindow();
            if (GetWindowText(I1, title, 256) > 0)
            {
                // The match is case-sensitive in content: a title with "revit" in lower case is
                // treated as not Revit and yields 0.
                if (title.ToString().IndexOf("Revit", 0) > -1)
                {
                    VerRevit = "";
                    try
                    {
                        // The version from the application object is preferred; any exception, for
                        // example when RRD.Revit or its App is not set, leaves VerRevit empty and
                        // falls through to the title scan.
                        VerRevit = RRD.Revit.App.VersionNumber.ToString();
                    }
                    catch { }
                    // The title checks run in year order and each match overwrites the last, so
                    // the latest year found wins: a title containing both " 2019" and " 2024" ends
                    // with "2024". The bare " YYYY" test of each year already matches every longer
                    // pattern listed under it.
                    if (VerRevit == "")
                    {
                        // 2018
                        if (title.ToString().IndexOf(" 2018", 0) > -1) { VerRevit = "2018"; }
                        if (title.ToString().IndexOf(" 2018 - ", 0) > -1) { VerRevit = "2018"; }
                        if (title.ToString().IndexOf(" 2018.1 - ", 0) > -1) { VerRevit = "2018"; }
                        if (title.ToString().IndexOf(" 2018.2 - ", 0) > -1) { VerRevit = "2018"; }
                        if (title.ToString().IndexOf(" 2018.3 - ", 0) > -1) { VerRevit = "2018"; }
                        // 2019
                        if (title.ToString().IndexOf(" 2019", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.0 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.1 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.2 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.3 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.4 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.5 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.6 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.7 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.8 - ", 0) > -1) { VerRevit = "2019"; }
                        if (title.ToString().IndexOf(" 2019.9 - ", 0) > -1) { VerRevit = "2019"; }
                        // 2020
                        if (title.ToString().IndexOf(" 2020", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.0 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.1 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.2 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.3 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.4 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.5 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.6 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.7 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.8 - ", 0) > -1) { VerRevit = "2020"; }
                        if (title.ToString().IndexOf(" 2020.9 - ", 0) > -1) { VerRevit = "2020"; }
                        // 2021
                        if (title.ToString().IndexOf(" 2021", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.0 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.1 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.2 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.3 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.4 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.5 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.6 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.7 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.8 - ", 0) > -1) { VerRevit = "2021"; }
                        if (title.ToString().IndexOf(" 2021.9 - ", 0) > -1) { VerRevit = "2021"; }
                        // 2022
                        if (title.ToString().IndexOf(" 2022", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.0 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.1 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.2 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.3 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.4 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.5 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.6 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.7 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.8 - ", 0) > -1) { VerRevit = "2022"; }
                        if (title.ToString().IndexOf(" 2022.9 - ", 0) > -1) { VerRevit = "2022"; }
                        // 2023
                        if (title.ToString().IndexOf(" 2023", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.0 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.1 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.2 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.3 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.4 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.5 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.6 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.7 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.8 - ", 0) > -1) { VerRevit = "2023"; }
                        if (title.ToString().IndexOf(" 2023.9 - ", 0) > -1) { VerRevit = "2023"; }
                        // 2024
                        if (title.ToString().IndexOf(" 2024", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.0 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.1 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.2 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.3 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.4 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.5 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.6 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.7 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.8 - ", 0) > -1) { VerRevit = "2024"; }
                        if (title.ToString().IndexOf(" 2024.9 - ", 0) > -1) { VerRevit = "2024"; }
                        // 2025
                        if (title.ToString().IndexOf(" 2025", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.0 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.1 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.2 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.3 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.4 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.5 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.6 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.7 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.8 - ", 0) > -1) { VerRevit = "2025"; }
                        if (title.ToString().IndexOf(" 2025.9 - ", 0) > -1) { VerRevit = "2025"; }
                        // 2026
                        if (title.ToString().IndexOf(" 2026", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.0 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.1 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.2 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.3 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.4 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.5 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.6 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.7 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.8 - ", 0) > -1) { VerRevit = "2026"; }
                        if (title.ToString().IndexOf(" 2026.9 - ", 0) > -1) { VerRevit = "2026"; }
                    }
                    // No year from 2018 to 2026 was found by either method, so an error message is
                    // shown and 0 is returned.
                    if (VerRevit == "")
                    {
                        // The message includes the title up to its first "-"; a title with no "-"
                        // makes IndexOf return -1 and Substring throw.
                        MessageBox.Show(Kernel_Lingua.cl.Str(306) + Environment.NewLine + Environment.NewLine + title.ToString().Substring(0, title.ToString().IndexOf("-")) + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(307), Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return 0;
                    }
                    // Converts the handle to text and back to int, so the caller receives the same
                    // non-zero handle value.
                    return Convert.ToInt32(I1.ToString());
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Static helpers shared across the add-in; the two registry keys are opened, or created if
    /// absent, once for the whole process when the class is first touched.
    /// </summary>
    public class Ard
    {
        /// <summary>
        /// Parent key, which receives only the Version value.
        /// </summary>
        public static Microsoft.Win32.RegistryKey RkVer = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\SolraDex\\Computi in Cloud\\");
        /// <summary>
        /// Subkey that holds the configuration path and the DLL version and build values written by
        /// both launch methods.
        /// </summary>
        public static Microsoft.Win32.RegistryKey Rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\SolraDex\\Computi in Cloud\\26");

        /// <summary>
        /// Bound to the ANSI entry point, so the string argument is marshalled as single-byte
        /// characters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern long SendMessage(IntPtr hWnd, int msg, int Param, string s);
        /// <summary>
        /// Also bound to the ANSI entry point, with every argument declared as long.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessageA")]
        public static extern long PostMessage(int hWnd, long wMsg, long wParam, long lParam);

        /// <summary>
        /// Same steps as Avvia32Bit, except that the process is started with the "runas" verb, and
        /// the error numbers 18 and 19 are used instead of 188 and 189.
        /// </summary>
        public static void Fault_Avvia32Bit(string Cnf_Path, string Exe32Bit_Path, string Exe32Bit_Exe, string Parametro, string NomeProcesso)
        {
            try
            {
                // GetProcessesByName takes the name without the ".exe" extension; one try wraps
                // the whole loop, so the first Kill that fails, for example on a process that has
                // already exited, stops the remaining processes from being killed.
                foreach (System.Diagnostics.Process I1 in System.Diagnostics.Process.GetProcessesByName(NomeProcesso))
                {
                    I1.Kill();
                }
            }
            catch { }
            // The registry is written before the executable check, so these values are updated
            // even when the launch is later abandoned.
            RkVer.SetValue("Version", "26");
            Rk.SetValue("Cnf_Path", Cnf_Path);
            Rk.SetValue("VerDblDLL", "26");
            Rk.SetValue("VerStrDLL", "26.1");
            Rk.SetValue("VerBuild", "20250831");
            // A missing executable produces an error message listing every argument and ends the
            // method without starting anything.
            if (!File.Exists(Exe32Bit_Exe))
            {
                MessageBox.Show("Err. n° 18 - " + Kernel_Lingua.cl.Str(310) + Environment.NewLine + Environment.NewLine + Exe32Bit_Exe + Kernel_Lingua.cl.Str(311) + Cnf_Path + Environment.NewLine + "Exe32Bit_Path: " + Exe32Bit_Path + Environment.NewLine + Kernel_Lingua.cl.Str(312) + Parametro + Environment.NewLine + Kernel_Lingua.cl.Str(313) + NomeProcesso + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(314) + "SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                System.Diagnostics.Process Proc = new System.Diagnostics.Process();
                Proc.StartInfo.UseShellExecute = true;
                // With UseShellExecute on, the "runas" verb asks Windows to start the program
                // elevated, which can bring up a consent prompt; refusing it throws and is
                // reported by the catch below.
                Proc.StartInfo.Verb = "runas";
                Proc.StartInfo.WorkingDirectory = Exe32Bit_Path;
                // The path is wrapped in quotes so that paths with spaces are passed as one file
                // name.
                Proc.StartInfo.FileName = "\"" + Exe32Bit_Exe + "\"";
                Proc.StartInfo.Arguments = Parametro;
                // Hidden window style is applied through the shell, so the started program may
                // choose to ignore it.
                Proc.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                Proc.Start();
            }
            catch
            {
                MessageBox.Show("Err. n° 19 - " + Kernel_Lingua.cl.Str(310) + Environment.NewLine + Environment.NewLine + Exe32Bit_Exe + Kernel_Lingua.cl.Str(311) + Cnf_Path + Environment.NewLine + "Exe32Bit_Path: " + Exe32Bit_Path + Environment.NewLine + Kernel_Lingua.cl.Str(312) + Parametro + Environment.NewLine + Kernel_Lingua.cl.Str(313) + NomeProcesso + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(314) + "SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stops any running processes named NomeProcesso, writes the fixed version values and the
        /// configuration path to the registry, then starts Exe32Bit_Exe without elevation in
        /// Exe32Bit_Path with Parametro as arguments. Failures are reported in a message box and
        /// never thrown to the caller.
        /// </summary>
        public static void Avvia32Bit(string Cnf_Path, string Exe32Bit_Path, string Exe32Bit_Exe, string Parametro, string NomeProcesso)
        {
            try
            {
                // As in Fault_Avvia32Bit, the first failed Kill ends the loop and the error is
                // discarded.
                foreach (System.Diagnostics.Process I1 in System.Diagnostics.Process.GetProcessesByName(NomeProcesso))
                {
                    I1.Kill();
                }
            }
            catch { }
            RkVer.SetValue("Version", "26");
            Rk.SetValue("Cnf_Path", Cnf_Path);
            Rk.SetValue("VerDblDLL", "26");
            Rk.SetValue("VerStrDLL", "26.1");
            Rk.SetValue("VerBuild", "20250831");
            // The file check runs after the registry writes and before any start attempt.
            if (!File.Exists(Exe32Bit_Exe))
            {
                MessageBox.Show("Err. n° 188 - " + Kernel_Lingua.cl.Str(310) + Environment.NewLine + Environment.NewLine + Exe32Bit_Exe + Kernel_Lingua.cl.Str(311) + Cnf_Path + Environment.NewLine + "Exe32Bit_Path: " + Exe32Bit_Path + Environment.NewLine + Kernel_Lingua.cl.Str(312) + Parametro + Environment.NewLine + Kernel_Lingua.cl.Str(313) + NomeProcesso + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(314) + "SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                System.Diagnostics.Process PProcess = new System.Diagnostics.Process();
                // The shell runs the program with the caller's rights here, since no "runas" verb
                // is set.
                PProcess.StartInfo.UseShellExecute = true;
                PProcess.StartInfo.WorkingDirectory = Exe32Bit_Path;
                PProcess.StartInfo.FileName = "\"" + Exe32Bit_Exe + "\"";
                PProcess.StartInfo.Arguments = Parametro;
                PProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                PProcess.Start();
            }
            catch
            {
                MessageBox.Show("Err. n° 189 - " + Kernel_Lingua.cl.Str(310) + Environment.NewLine + Environment.NewLine + Exe32Bit_Exe + Kernel_Lingua.cl.Str(311) + Cnf_Path + Environment.NewLine + "Exe32Bit_Path: " + Exe32Bit_Path + Environment.NewLine + Kernel_Lingua.cl.Str(312) + Parametro + Environment.NewLine + Kernel_Lingua.cl.Str(313) + NomeProcesso + Environment.NewLine + Environment.NewLine + Kernel_Lingua.cl.Str(314) + "SolraDex", Kernel_Lingua.cl.Str(100), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the text "end", compared case-insensitively, has any effect; any other text does
        /// nothing, and a null argument throws on ToLower.
        /// </summary>
        public static void InviaMessaggio(string Messaggio)
        {
            if (Messaggio.ToLower() == "end")
            {
                // Preferences are loaded first, then the credential field is blanked and only then
                // saved, so the load cannot bring the old value back before the save call.
                Dichiarazioni_Globali.CaricaPreferenze(false);
                IO_BIM.Credenziali_TS_Pw = "";
                RRD.SalvaPreferenze();
            }
        }

        /// <summary>
        /// Opens a fixed web address through Dichiarazioni_Globali.ApriSitoWebGenerale with no
        /// owner argument and true as the last flag.
        /// </summary>
        public static void AggiornaDaInternet()
        {
            Dichiarazioni_Globali.ApriSitoWebGenerale(null, "www.vendor.example", true);
        }

        /// <summary>
        /// An empty Codice_Lingua triggers Assegnazione_Matrici_Lingue before the form is built, so
        /// the dialog's text setup has language data to read.
        /// </summary>
        public static void Info()
        {
            if (Dichiarazioni_Globali.Codice_Lingua == "")
                Kernel_Lingua.cl.Assegnazione_Matrici_Lingue();
            Kernel.Form_Informazioni I1 = new Kernel.Form_Informazioni();
            // ShowDialog is modal, so the caller waits until the information form is closed.
            I1.ShowDialog();
        }
    }
}
