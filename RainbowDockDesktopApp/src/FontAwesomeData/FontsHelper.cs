/*
 * Installer step (Program "installercalled"): installs the fonts the UI names ("Open Sans" and
 * "Open Sans Semibold") when they are missing, from font files (.ttf, .otf) shipped beside the exe.
 * A file is copied into the fonts folder; on Windows it is also registered under the HKLM Fonts key,
 * loaded with AddFontResource and announced with WM_FONTCHANGE (admin rights needed). With no font
 * files beside the exe it only logs. It never shows a window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LogApp;
using Microsoft.Win32;

namespace RainbowDockDesktopApp.FontAwesomeData
{
    public static class FontsHelper
    {
        /// <summary>
        /// Font families the designers use that are not system fonts.
        /// </summary>
        public static readonly string[] UIFonts = { "Open Sans", "Open Sans Semibold" };

        private const int WM_FONTCHANGE = 0x001D;
        private static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);

        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern int AddFontResource(string lpFileName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        public static void InstallMissingFonts()
        {
            try
            {
                List<string> missing = new List<string>();
                using (InstalledFontCollection installed = new InstalledFontCollection())
                {
                    foreach (string name in UIFonts)
                    {
                        if (!installed.Families.Any(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)))
                            missing.Add(name);
                    }
                }
                if (missing.Count == 0)
                {
                    Log4Net.WriteLog("Fonts: all UI fonts are installed.", LogType.Info);
                    return;
                }
                Log4Net.WriteLog("Fonts: missing [ " + string.Join(", ", missing) + " ]", LogType.Info);

                string exeDir = Path.GetDirectoryName(Application.ExecutablePath);
                string[] files = Directory.GetFiles(exeDir, "*.ttf").Concat(Directory.GetFiles(exeDir, "*.otf")).ToArray();
                if (files.Length == 0)
                {
                    Log4Net.WriteLog("Fonts: no font files beside the exe in [ " + exeDir + " ], nothing installed.", LogType.Info);
                    return;
                }

                bool installedAny = false;
                foreach (string file in files)
                {
                    string family = GetFamilyName(file);
                    if (family != null && missing.Contains(family, StringComparer.OrdinalIgnoreCase))
                    {
                        installedAny |= InstallFont(file, family);
                    }
                }
                if (!installedAny)
                {
                    Log4Net.WriteLog("Fonts: no font file beside the exe holds a missing font, nothing installed.", LogType.Info);
                }
                else if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SendMessage(HWND_BROADCAST, WM_FONTCHANGE, IntPtr.Zero, IntPtr.Zero);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        private static string GetFamilyName(string file)
        {
            try
            {
                using (PrivateFontCollection pfc = new PrivateFontCollection())
                {
                    pfc.AddFontFile(file);
                    return pfc.Families.Length > 0 ? pfc.Families[0].Name : null;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog("Fonts: cannot read [ " + file + " ] " + ex.Message, LogType.Error);
                return null;
            }
        }

        private static bool InstallFont(string file, string family)
        {
            try
            {
                string fontsDir = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                Directory.CreateDirectory(fontsDir);
                string target = Path.Combine(fontsDir, Path.GetFileName(file));
                if (!File.Exists(target))
                    File.Copy(file, target);

                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    string kind = Path.GetExtension(file).Equals(".otf", StringComparison.OrdinalIgnoreCase) ? " (OpenType)" : " (TrueType)";
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts", true))
                    {
                        key.SetValue(family + kind, Path.GetFileName(file));
                    }
                    AddFontResource(target);
                }
                Log4Net.WriteLog("Fonts: installed [ " + family + " ] from [ " + file + " ] to [ " + target + " ]", LogType.Info);
                return true;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog("Fonts: install of [ " + family + " ] failed: " + ex.Message, LogType.Error);
                return false;
            }
        }
    }
}
