using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace MiviLio
{
    class Program
    {
        #region CreateProcess
        [DllImport("CoreDll.DLL", SetLastError = true)]
        static extern int CreateProcess(string imageName, string cmdLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, int boolInheritHandles, int dwCreationFlags, IntPtr lpEnvironment, IntPtr lpszCurrentDir, byte[] si, ProcessInfo pi);

        [DllImport("CoreDll.dll")]
        static extern int GetLastError();
        [DllImport("CoreDll.dll")]
        static extern int WaitForSingleObject(IntPtr Handle, int Wait);
        public static bool CreateProcess(string ExeName, string CmdLine, ProcessInfo pi)
        {
            int INFINITE = -1;
            if (pi == null)
            {
                pi = new ProcessInfo();
            }
            byte[] startupInfo = new byte[128];
            CreateProcess(ExeName, CmdLine, IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, startupInfo, pi);
            WaitForSingleObject(pi.hProcess, INFINITE);

            return true;
        }
        [StructLayout(LayoutKind.Sequential)]
        public class ProcessInfo
        {
            public IntPtr hProcess;
            public IntPtr hThread;
            public int ProcessId;
            public int ThreadId;
            
        }
        #endregion
         

        private static int numStart = 0;
        static void Main(string[] args)
        {
            Start();
        }
        static void Start()
        {
            String tmpFolder = @".\windows\tmp";
            String tmpManilaFile = @".\windows\tmp\26948339_manila";
            String manilaFile = @".\windows\26948339_manila";
            String manilaFullXml = @".\windows\ManilaFull.xml";

            String extra1 = @".\windows\7ed8feb4_manila";
            String extra2 = @".\windows\115191c7_manila";
            String extra3 = @".\windows\3da9711b_manila";
            String extra4 = @".\windows\5f0ef87f_manila";
            String extra5 = @".\windows\6a6c19f5_manila";
            String extra6 = @".\windows\021adf6f_manila";
            String extra7 = @".\windows\5ac5302d_manila";
            String extra8 = @".\windows\0e4c1db1_manila";
            String extra9 = @".\windows\0d63788d_manila";
            String extra10 = @".\windows\2dfe148d_manila";
            String extra11 = @".\windows\19ed95eb_manila";
            String extra12 = @".\windows\2bc6fcfb_manila";
            String extra13 = @".\windows\46ef5322_manila";
            String extra14 = @".\windows\0c3a0700_manila";
            String extra15 = @".\windows\1a9fc010_manila";
            String extra16 = @".\windows\451f758d_manila";
            String extra17 = @".\windows\34c172fa_manila";
            String extra18 = @".\windows\636d7351_manila";
            String extra19 = @".\windows\29a4042b_manila";
            String extra20 = @".\windows\04ca8df7_manila";
            String extra21 = @".\windows\35F38534_manila";
            String extra22 = @".\windows\51b6f88a_manila";
            String extra23 = @".\windows\1a6d7b0d_manila";

            try
            {
                if (!Directory.Exists(tmpFolder))
                {
                    Directory.CreateDirectory(tmpFolder);
                }

                if (File.Exists(manilaFile))
                {
                    FileInfo atts = new FileInfo(manilaFile);
                    if ((atts.Attributes & (FileAttributes.ReadOnly | FileAttributes.System | FileAttributes.Device)) != 0)
                    {
                        atts.Attributes = atts.Attributes & ~FileAttributes.ReadOnly;
                        atts.Attributes = atts.Attributes & ~FileAttributes.System;
                        atts.Attributes = atts.Attributes & ~FileAttributes.Device;
                    }
                
                }

                if (!File.Exists(tmpManilaFile))
                {
                    File.Create(tmpManilaFile).Close();
                    File.Copy(tmpManilaFile, manilaFile, true);
                }

                try
                {
                    FileStream stream = File.Open(tmpManilaFile, System.IO.FileMode.Open, System.IO.FileAccess.Write);
                    using (StreamWriter sw2 = new StreamWriter(stream, Encoding.Unicode))
                    {
                        int order = 0;

                        sw2.WriteLine("<Manila Mode9Path=\"HTC\\Manila\\manila.mode9\">");
                        sw2.WriteLine("  <Navigation>");
                        sw2.WriteLine("      <PageGroup Name=\"Root\">");
                        if (File.Exists(extra1))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"home.page\" PackageName=\"HTC\" Default=\"true\" Title=\"[[IDS_HOMETITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Home\\FakeHome.mode9?testParam=1\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Home_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Home_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Home_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra2))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"messaging.page\" PackageName=\"HTC\" Title=\"[[IDS_MESSAGESTITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Messaging\\messaging.mode9\" Component=\"MessagesTopLevelPage\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Messaging_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Messaging_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Messaging_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra3))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"email.page\" PackageName=\"HTC\" Title=\"[[IDS_EMAILTITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Email\\email.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Email_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Email_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Email_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra4))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"calendar.page\" PackageName=\"HTC\" Default=\"true\" Title=\"[[IDS_CALENDAR]]\">", Convert.ToString(order ));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Calendar\\Calendar.mode9\" Component=\"CalendarComponent\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\CalendarIcon.mode9\" Component=\"Calendar_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\CalendarIcon.mode9\" Component=\"Calendar_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\CalendarIcon.mode9\" Component=\"Calendar_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra5))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"people.page\" PackageName=\"HTC\" Title=\"[[IDS_FAVORITEPEOPLETITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\People\\people.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"People_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"People_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"People_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra6))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"internet.page\" PackageName=\"HTC\" Title=\"[[IDS_INTERNETPORTALTITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Internet\\internetportal.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Internet_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Internet_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Internet_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra7))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"album.page\" PackageName=\"HTC\" Title=\"[[IDS_PHOTOSANDVIDEOS]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Album\\album.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Album_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Album_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Album_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra8))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"twitter.page\" PackageName=\"HTC\" Title=\"[[IDS_TWITTER]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Twitter\\Twitter.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Twitter_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Twitter_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Twitter_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra9))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"inforwidget.page\" PackageName=\"HTC\" Title=\"[[IDS_STOCK]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Stock\\infor.mode9?page=MyPortfolio\" Component=\"DetailPage\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\inforicon.mode9\" Component=\"infor_tray_icon\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\inforicon.mode9\" Component=\"infor_tray_icon_selected\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\inforicon.mode9\" Component=\"infor_tray_icon_preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra10))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"music.page\" PackageName=\"HTC\" Title=\"[[IDS_MUSICTITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Music\\music.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Music_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Music_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Music_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra11))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"weather.page\" PackageName=\"HTC\" Title=\"[[IDS_WEATHER]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Weather\\weather.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Weather_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Weather_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Weather_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra12))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"footprints.page\" PackageName=\"HTC\" Title=\"[[IDS_FOOTPRINTS_TITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Footprints\\footprints.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\Footprints_icons.mode9\" Component=\"Footprints_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\Footprints_icons.mode9\" Component=\"Footprints_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\Footprints_icons.mode9\" Component=\"Footprints_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra13))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"docexplorer.page\" PackageName=\"HTC\" Title=\"[[IDS_DOCUMENTSTITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\DocExplorer\\documentexplorer.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\DocExplorer\\docicons.mode9\" Component=\"DocumentExplorer_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\DocExplorer\\docicons.mode9\" Component=\"DocumentExplorer_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\DocExplorer\\docicons.mode9\" Component=\"DocumentExplorer_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra14))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"programstab.page\" PackageName=\"HTC\" Title=\"[[IDS_PROGRAMS]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Programs\\programlauncher.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Programs_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Programs_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Programs_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra15))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"today.page\" PackageName=\"HTC\" Title=\"[[IDS_TODAY]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\today.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"  />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\"   Mode9Path=\"HTC\\todayicon.mode9\" Component=\"today_Off\" />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\todayicon.mode9\" Component=\"today_On\" />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\"  Mode9Path=\"HTC\\todayicon.mode9\" Component=\"today_Preview\" />");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra16))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"today.page\" PackageName=\"HTC\" Title=\"[[IDS_TODAY_TITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Today\\today.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"  />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\"   Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"today_Off\" />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"today_On\" />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\"  Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"today_Preview\" />");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra17))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"manilatv.page\" PackageName=\"HTC\" Title=\"[[IDS_MANILATV]]\" ExternalScriptPath=\"HTC\\Manilatv\\Scripts\\manilatv.luac\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Manilatv\\favorites.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\" />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manilatv\\Manilatvicons.mode9\" Component=\"ManilaTV_Off\" />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manilatv\\Manilatvicons.mode9\" Component=\"ManilaTV_On\" />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manilatv\\Manilatvicons.mode9\" Component=\"ManilaTV_Preview\" />");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra18))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"reader.page\" PackageName=\"HTC\" Title=\"Reader\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Reader\\Reader.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\" />");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Reader_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Reader_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Reader_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra19))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"SprintNavi.page\" PackageName=\"HTC\" Title=\"[[IDS_SPRINT_NAVI]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Navigation\\sprintNavigation.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\sprinticons.mode9\" Component=\"SprintNavigation_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\sprinticons.mode9\" Component=\"SprintNavigation_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\sprinticons.mode9\" Component=\"SprintNavigation_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra20))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"GPSTracker.page\" PackageName=\"HTC\" Title=\"[[IDS_GPSTracker]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\GPSTracker\\GPSTracker.mode9\" Component=\"GizmoRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\GPSTracker\\GPSTracker_icons.mode9\" Component=\"GPSTracker_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\GPSTracker\\GPSTracker_icons.mode9\" Component=\"GPSTracker_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\GPSTracker\\GPSTracker_icons.mode9\" Component=\"GPSTracker_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra21))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"peopleCallHistory.page\" PackageName=\"HTC\" Title=\"[[IDS_PEOPLEBROWSER_CALLHISTORYALLTITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\people\\uzebCallHistory.mode9\" Component=\"CallHistoryRoot\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\uzebicon.mode9\" Component=\"PeopleCallHistory_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\uzebicon.mode9\" Component=\"PeopleCallHistory_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\uzebicon.mode9\" Component=\"PeopleCallHistory_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra22))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"facebook.page\" PackageName=\"HTC\" Title=\"[[Facebook]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\People\\facebook.mode9\" Component=\"SummaryAllPage\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\Facebookicon.mode9\" Component=\"Facebook_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\Facebookicon.mode9\" Component=\"Facebook_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\Facebookicon.mode9\" Component=\"Facebook_Preview\"/>");
                            sw2.WriteLine("          </Page>");
                            order = order + 1;
                        }
                        if (File.Exists(extra23))
                        {
                            sw2.WriteLine("          <Page Order=\"{0}\" Name=\"settings.page\" PackageName=\"HTC\" Title=\"[[IDS_SETTINGSTITLE]]\">", Convert.ToString(order));
                            sw2.WriteLine("              <ComponentReference Name=\"page\" Mode9Path=\"HTC\\Settings\\settings.mode9\" Component=\"SettingsPageComponent\" SmartComponent=\"true\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_normal\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Settings_Off\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_selected\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Settings_On\"/>");
                            sw2.WriteLine("              <ComponentReference Name=\"icon_preview\" Mode9Path=\"HTC\\Manila\\icons.mode9\" Component=\"Settings_Preview\"/>");
                            sw2.WriteLine("          </Page>");

                        }
                        sw2.WriteLine("      </PageGroup>");
                        sw2.WriteLine("  </Navigation>");
                        sw2.WriteLine("</Manila>");

                        sw2.Flush();
                        sw2.Close();

                        File.Copy(tmpManilaFile, manilaFile, true);
                
                        try
                        {
                            if (File.Exists(manilaFullXml))
                            {
                                FileInfo atts = new FileInfo(manilaFullXml);
                                if ((atts.Attributes & (FileAttributes.ReadOnly | FileAttributes.System)) != 0)
                                {
                                    atts.Attributes = atts.Attributes & ~FileAttributes.ReadOnly;
                                    atts.Attributes = atts.Attributes & ~FileAttributes.System;
                                }
                                File.Delete(manilaFullXml);
                            }
                            Directory.Delete(tmpFolder, true);
                        }
                        catch (Exception ex)
                        {

                        }
                        try
                        {
                            RegistryKey rkApp = Registry.LocalMachine.OpenSubKey("Software" + @"\HTC\Manila", true);
                            rkApp.DeleteSubKeyTree("Configuration");

                            String manila = @".\windows\Manila.exe";
                            if (File.Exists(manila))
                            {
                                ProcessInfo manilaInfo = new ProcessInfo();
                                CreateProcess(manila, "", manilaInfo);
                            }
                        }
                        catch (Exception ex)
                        {

                        }        
                        try
                        {
                            String manila = @".\windows\Manila.exe";
                            if (File.Exists(manila))
                            {
                                ProcessInfo manilaInfo = new ProcessInfo();
                                CreateProcess(manila, "", manilaInfo);
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }

                }
                catch (Exception ex)
                {

                }


            }
            catch (Exception ex)
            {
                if (numStart < 3)
                {
                    ++numStart;
                    Start();
                }
            }

        }
    }
}
