/*
 * Drives a WPF page that downloads, silently installs and registers a backup agent, then reports
 * the result to the user. InstallAgentPreCheck validates the form and calls InstallAgent.
 * InstallAgent runs the download, then InstallLatestAgent (which builds the setup command line in
 * InstallStringBulder), then checks registration and retries it when needed. It finishes in
 * ShowInstallMessageBox. ExitCode and RegistrationResult are the shared state between these steps.
 * The many Visibility properties drive the step-by-step progress and checkmark icons of the
 * overlay.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Net.Mail;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Configuration;


using FluentFTP;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Wpf.Ui.Common.Interfaces;

using welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language;
using welviBex.Backup.BackupAssistant.SettingsLibary;
using welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;
using welviBex.Backup.BackupAssistant.GUI.Views.Controls;
using welviBex.Backup.BackupAssistant.Infrastructure.SystemHandler;
using System.Windows.Controls;
using welviBex.Backup.BackupAssistant.Domain.Models;
using System.CodeDom.Compiler;

namespace welviBex.Backup.BackupAssistant.GUI.ViewModels
{
    public partial class AgentInstallerViewModel : ObservableObject, INavigationAware
    {

        /// <summary>
        /// Set by InitializeViewModel on the first OnNavigatedTo, so one-time setup runs only once
        /// per view-model instance even when the page is navigated to repeatedly.
        /// </summary>
        private bool _isInitialized = false;

        /// <summary>
        /// The toolkit's ObservableProperty attribute generates a public property with change
        /// notification for each such field, e.g. _exeName becomes ExeName; bindings and code
        /// outside the setters should use the generated property.
        /// </summary>
        [ObservableProperty]
        private bool isBusy;

        [ObservableProperty]
        private string _exeName = "";

        [ObservableProperty]
        private string _tempFolder = "";

        /// <summary>
        /// Installer result as text, written by InstallLatestAgent and compared against "0", "3010"
        /// and "1603" by InstallAgent and ShowInstallMessageBox.
        /// </summary>
        [ObservableProperty]
        private string _exitCode = "";

        [ObservableProperty]
        private string _defaultencryptRepeat = "";

        /// <summary>
        /// Opacity string bound by the view; OnNavigatedTo switches it to "1.0" for the Light theme
        /// and "0.1" otherwise.
        /// </summary>
        [ObservableProperty]
        private string _opacityLine = "0.1";

        /// <summary>
        /// Set from the view when both encryption password entries agree; InstallAgentPreCheck
        /// refuses to install while the automatic job setup is on and this is false.
        /// </summary>
        [ObservableProperty]
        private bool _defaultEncyptMatch = false;

        [ObservableProperty]
        private string _userName = "";

        [ObservableProperty]
        private string _password = "";

        [ObservableProperty]
        private bool _imageCheckBox = true;

        [ObservableProperty]
        private bool _exchangeCheckBox = false;

        [ObservableProperty]
        private bool _sqlCheckBox = false;

        [ObservableProperty]
        private bool _clusterCheckBox = false;

        [ObservableProperty] 
        private bool _oracleCheckBox = false;

        /// <summary>
        /// Automatic job setup with a default encryption key; on by default, so a key must be
        /// entered unless the user clears it.
        /// </summary>
        [ObservableProperty]
        private bool _defaultencryptCheckBox = true;

        [ObservableProperty]
        private string _defaultencrypt = "";

        /// <summary>
        /// Rebuilt by InstallStringBulder on every call, so a key from an earlier build never leaks
        /// into a run with encryption turned off.
        /// </summary>
        [ObservableProperty]
        private string _defaultKeyInstall = "";

        /// <summary>
        /// Overlay shown during installation; hidden again when the license is declined or a result
        /// message is shown.
        /// </summary>
        [ObservableProperty]
        private Visibility _blurVisible = Visibility.Hidden;

        [ObservableProperty]
        private Visibility _progressVisible = Visibility.Hidden;

        /// <summary>
        /// Status line on the overlay; the portal retry loops overwrite it with the attempt
        /// counter.
        /// </summary>
        [ObservableProperty]
        private string _blurText = "";

        [ObservableProperty]
        private string _installerButtonName;

        private readonly IInstallerService _installerService;
        private readonly IReRegisterService _reRegisterService;
        private readonly IAgentFunctionService _agentFunctionService;

        /// <summary>
        /// The following pairs switch a spinner off and a checkmark on for each stage: download,
        /// install, portal registration and automatic agent setup.
        /// </summary>
        [ObservableProperty]
        private Visibility _agentDownloadProgress = Visibility.Hidden;

        [ObservableProperty]
        private Visibility _agentDownloadCheckmark = Visibility.Hidden;

        [ObservableProperty]
        private Visibility _agentInstallingProgress = Visibility.Hidden;

        [ObservableProperty]
        private Visibility _agentInstallingCheckmark = Visibility.Hidden;

        [ObservableProperty]
        private Visibility _agentRegisterProgress = Visibility.Hidden;

        [ObservableProperty]
        private Visibility _agentRegisterCheckmark = Visibility.Hidden;

        [ObservableProperty]
        private Visibility _agentAutoAgentProgress = Visibility.Hidden;

        [ObservableProperty]
        private Visibility _agentAutoAgentVisibility = Visibility.Hidden;

        /// <summary>
        /// Shared between the registration check, the retry loops and ShowInstallMessageBox, which
        /// picks its message from it.
        /// </summary>
        [ObservableProperty]
        private bool _registrationResult = false;

        public AgentInstallerViewModel(IInstallerService installerService, IAgentFunctionService agentFunctionService, IReRegisterService reRegisterService)
        {
            _installerService = installerService;
            _agentFunctionService = agentFunctionService;
            _reRegisterService = reRegisterService;
        }

        public void OnNavigatedTo()
        {
            // The stored language code, e.g. "de-DE", becomes both the formatting culture and the
            // UI culture of the current thread, so translated resources resolve in that language.
            string language = Settings.Default["languageCode"].ToString();
            System.Globalization.CultureInfo lang = new System.Globalization.CultureInfo(language);
            Thread.CurrentThread.CurrentCulture = lang;
            Thread.CurrentThread.CurrentUICulture = lang;
            if (Settings.Default["themeCode"].ToString() == "Light")
            {
                OpacityLine = "1.0";
            }
            else
            {
                OpacityLine = "0.1";
            }
            // Only the culture and opacity are reapplied on every visit; initialization happens
            // once.
            if (!_isInitialized)
                InitializeViewModel();
        }

        public void OnNavigatedFrom() 
        {

        }

        private void InitializeViewModel()
        {

            _isInitialized = true;
        }

        #region Open License
        [RelayCommand]
        public void OpenLicense()
        {
            // The two checks are independent: any language code other than "de-DE" or "en-US"
            // opens no license window.
            if (Settings.Default["languageCode"].ToString() == "de-DE")
            {
                Views.Pages.License license = new Views.Pages.License();
                license.Show();
            }
            if (Settings.Default["languageCode"].ToString() == "en-US")
            {
                Views.Pages.LicenseEN license = new Views.Pages.LicenseEN();
                license.Show();
            }
        }
        #endregion

        #region Open Image Plugin Wiki
        [RelayCommand]
        private async Task OpenImageWiki()
        {
            // With UseShellExecute set, the system opens the configured link in the default
            // handler instead of treating it as an executable.
            var psi = new ProcessStartInfo
            {
                FileName = (string)Settings.Default["imagePluginWiki"],
                UseShellExecute = true
            };

            Process.Start(psi);
        }
        #endregion

        #region Open SQL Plugin Wiki
        [RelayCommand]
        private async Task OpenSqlWiki()
        {
            var psi = new ProcessStartInfo
            {
                FileName = (string)Settings.Default["sqlPluginWiki"],
                UseShellExecute = true
            };

            Process.Start(psi);
        }
        #endregion

        #region Open Oracle Plugin Wiki
        [RelayCommand]
        private async Task OpenOracleWiki()
        {
            var psi = new ProcessStartInfo
            {
                FileName = (string)Settings.Default["oraclePluginWiki"],
                UseShellExecute = true
            };

            Process.Start(psi);
        }
        #endregion

        #region Open Exchange Plugin Wiki
        [RelayCommand]
        private async Task OpenExchangeWiki()
        {
            var psi = new ProcessStartInfo
            {
                FileName = (string)Settings.Default["exchangePluginWiki"],
                UseShellExecute = true
            };

            Process.Start(psi);
        }
        #endregion

        #region Open Port Configuration Wiki
        [RelayCommand]
        private async Task OpenPortWiki()
        {
            var psi = new ProcessStartInfo
            {
                FileName = "https://wiki.vendor.example/index.php/Backup#Netzwerkkonfiguration",
                UseShellExecute = true,
            };

            Process.Start(psi);
        }
        #endregion

        #region Open Job Encryption Wiki 
        [RelayCommand]
        public void WikiJobEncryption()
        {
            // string.Format is called without arguments, so the translated text is passed through
            // unchanged as the link.
            string link = string.Format(Translations.WIKI_AUTOMATICJOBCONFIG);
            _installerService.OpenWiki(link);
        }
        #endregion

        #region Open Cluster Configuration 
        [RelayCommand]
        public void OpenClusterWiki()
        {
            var psi = new ProcessStartInfo
            {
                FileName = (string)Settings.Default["clusterPluginWiki"],
                UseShellExecute = true
            };

            Process.Start(psi);
        }
        #endregion

        #region Open Default Agent Configuration 
        [RelayCommand]
        public void OpenDefaultWiki()
        {
            var psi = new ProcessStartInfo
            {
                FileName = "https://wiki.vendor.example/index.php/Backup#Automatische_Agent-Konfiguration",
                UseShellExecute = true
            };

            Process.Start(psi);
        }
        #endregion

        #region Open Create User Wiki
        [RelayCommand]
        public void OpenCreateUserWiki()
        {
            var psi = new ProcessStartInfo
            {
                FileName = "https://wiki.vendor.example/index.php/Backup#Benutzer_anlegen",
                UseShellExecute = true
            };

            Process.Start(psi);
        }
        #endregion


        #region Check Cluster deselect automatic config

        [RelayCommand]
        public void ClusterCheck()
        {
            // The automatic job setup does not cover the cluster plug-in, so checking both shows a
            // notice and clears the cluster box again.
            if (ClusterCheckBox && DefaultencryptCheckBox)
            {
                MessageBoxWPF message = new MessageBoxWPF();
                message.Show("Die automatische Jobeinrichtung umfasst nicht die Einrichtung des Cluster Plug-ins", false);
                // The message's Show is not awaited; the box is cleared about 200 ms later from a
                // thread-pool thread while the notice is still open.
                Task.Run(() =>
                {
                    Thread.Sleep(200);
                    ClusterCheckBox = false;
                });

            }
        }

        #endregion

        #region Check Email

        /// <summary>
        /// Only FormatException maps to false; other exceptions from MailAddress, such as those for
        /// empty or null input, propagate, which is why InstallAgentPreCheck rejects empty fields
        /// before calling this.
        /// </summary>
        public bool IsEmailValid(string emailaddress)
        {
            try
            {
                new MailAddress(emailaddress);

                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        #endregion

        #region Precheck
        [RelayCommand]
        public async void InstallAgentPreCheck()
        {
            MessageBoxWPF message = new MessageBoxWPF();
            // Checks run in order: both credentials present, user name is an e-mail address, then
            // the encryption rules. Only the first failing check is reported.
            if (UserName != "" && Password != "")
            {
                if (IsEmailValid(UserName))
                {
                    // With the automatic setup off, no key is required; with it on, the key must
                    // be non-empty and both entries must match.
                    if (DefaultencryptCheckBox == false)
                    {
                        // InstallAgent is started without being awaited, so this handler returns
                        // while the installation continues.
                        InstallAgent();
                    }
                    else if (DefaultencryptCheckBox == true && Defaultencrypt != "")
                    {
                        if (DefaultEncyptMatch == true)
                        {
                            InstallAgent();
                        }
                        else
                        {
                            await message.Show("Die Verschlüsselungspasswörter müssen übereinstimmen", false);
                        }
                    }
                    else
                    {
                        await message.Show(string.Format(Translations.MESSAGE_AUTOJOBSELECTEDBUTEMPTY), false);
                    }
                }
                else
                {
                    await message.Show(string.Format(Translations.MESSAGE_EMAILNOTVALID), false);
                }
            }
            else
            {
                await message.Show(string.Format(Translations.MESSAGE_USERNAMEORPWEMPTY), false);
            }
        }

        #endregion

        #region Install String Builder

        /// <summary>
        /// Builds the setup arguments: everything after /v sits inside one outer pair of double
        /// quotes that closes after /qn, so every inner value goes through QuoteMsiProperty. With
        /// only the image box checked and encryption off, the string ends in AMPPASSWORD=\"p\"
        /// FEATUREVOLUMEIMAGE=ON  /qn\".
        /// </summary>
        public async Task<string> InstallStringBulder()
        {
            // Writes backing fields directly, so no change notification is raised for these
            // assignments.
            _defaultKeyInstall = "";
            if (_defaultencryptCheckBox)
            {
                _defaultKeyInstall = "DEFAULTJOBENCRYPTIONKEY=" + QuoteMsiProperty(_defaultencrypt);
            }

            // The key fragment is empty when encryption is off, which leaves an extra space but no
            // empty property.
            string features = "/s /v\" REGISTERWITHWEBCC=True AMPNWADDRESS=backup.vendor.example " + _defaultKeyInstall + " AMPUSERNAME=" + QuoteMsiProperty(_userName) + " AMPPASSWORD=" + QuoteMsiProperty(_password) + " ";

            // Each checked plug-in appends one FEATURE...=ON token with a trailing space;
            // unchecked ones add nothing.
            if (_imageCheckBox)
            {
                features += "FEATUREVOLUMEIMAGE=ON ";
            }

            if (_exchangeCheckBox)
            {
                features += "FEATUREEXCHANGE2010=ON ";
            }

            if (_sqlCheckBox)
            {
                features += "FEATURESQL=ON ";
            }

            if (_clusterCheckBox)
            {
                features += "FEATURECLUSTER=ON ";
            }
            if (_oracleCheckBox)
            {
                features += "FEATUREORACLE=ON ";
            }
            features += " /qn\"";

            return features;

        }

        /// <summary>
        /// Produces a property value that survives two layers of parsing. The value is first quoted
        /// with embedded quotes doubled. Then every quote, and any backslashes directly before it,
        /// is escaped for the outer command line. Example: ab"c becomes "ab""c", then \"ab\"\"c\".
        /// A trailing backslash in a\ gives \"a\\\", so it cannot swallow the closing quote. A null
        /// value is treated as empty.
        /// </summary>
        private static string QuoteMsiProperty(string value)
        {
            string msiValue = "\"" + (value ?? "").Replace("\"", "\"\"") + "\"";
            return Regex.Replace(msiValue, @"(\\*)""", @"$1$1\""");
        }

        #endregion

        #region Check Log for successful registration

        /// <summary>
        /// Returns true as soon as any line of the registration log in installPath contains the
        /// marker. A missing log file or no matching line gives false. The file is read line by
        /// line and closed when the method returns.
        /// </summary>
        public bool CheckRegistrationSuccess(string installPath)
        {
            string logFilePath = Path.Combine(installPath, "WebCCRegister.XLOG");
            string searchStr = "ID=\"4598\"";

            if (!File.Exists(logFilePath))
            {
                return false;
            }
            using (StreamReader reader = new StreamReader(logFilePath))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Contains(searchStr))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion

        #region Register Existing Agent at Portal

        /// <summary>
        /// Order matters: the agent executable re-registers with the current credentials first,
        /// then the service is stopped and started so it runs with the new registration.
        /// </summary>
        public async Task NewReg()
        {
            string installPath = await _agentFunctionService.GetInstallPath();
            new MessageBoxWPF();
            // Plain concatenation, so installPath must already end with a directory separator.
            string buagent = installPath + "buagent.exe";
            string arguments = "-cmdline --reregister --amplogin " + QuoteArgument(UserName) + " --amppassword " + QuoteArgument(Password) + " --ampserver \"backup.vendor.example\" --ampport 8086";
            await _agentFunctionService.ProcessHandler(buagent, arguments);
            await _agentFunctionService.StopWelviBexBackupServiceAndProcesses();
            await _agentFunctionService.StartWelviBexBackupService();
        }

        /// <summary>
        /// Quotes one command-line argument so it parses back to the same text under the usual
        /// Windows rules. Backslashes before a quote are doubled and the quote is escaped. Trailing
        /// backslashes are doubled so the closing quote stays a delimiter. Example: pa"ss\ becomes
        /// "pa\"ss\\". Null is treated as empty.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            string escaped = Regex.Replace(value ?? "", @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");
            return "\"" + escaped + "\"";
        }

        #endregion

        #region Install Latest Agent
        /// <summary>
        /// Builds the command line and runs the installer on a thread-pool thread. ExitCode is set
        /// there and is returned after the task completes.
        /// </summary>
        public async Task<string> InstallLatestAgent()
        {
            await Task.Run(async () =>
            {
                string installstr = await InstallStringBulder();
                ExitCode = await _installerService.InstallAgent(installstr);
            });

            return ExitCode;
        }
        #endregion

        /// <summary>
        /// Re-registers the agent at a fixed install path, then restarts every service whose
        /// display name starts with the product prefix. Both processes run synchronously despite
        /// the async signature.
        /// </summary>
        public async Task ReRegisterAgent()
        {
            string buagent = "C:\\Program Files\\WELROLOR Cloud Backup\\Agent\\buagent.exe";
            string arguments = "-cmdline --reregister --amplogin " + QuoteArgument(UserName) + " --amppassword " + QuoteArgument(Password) + " --ampserver \"backup.vendor.example\" --ampport 8086";
            string restartServiceCommand = "Get-Service -DisplayName \"WELROLOR Cloud Backup*\" | Restart-Service";



            var buagentStartInfo = new ProcessStartInfo()
            {
                FileName = buagent,
                Arguments = arguments,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };

            using var buagentProcess = new Process() { StartInfo = buagentStartInfo };
            buagentProcess.Start();
            // Standard output is read to the end before WaitForExit; waiting first could block if
            // the child fills the redirected output buffer.
            buagentProcess.StandardOutput.ReadToEnd();
            buagentProcess.WaitForExit();


            var restartServiceStartInfo = new ProcessStartInfo()
            {
                FileName = "powershell.exe",
                Arguments = restartServiceCommand,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };

            using var restartServiceProcess = new Process() { StartInfo = restartServiceStartInfo };
            restartServiceProcess.Start();
            restartServiceProcess.StandardOutput.ReadToEnd();
            restartServiceProcess.WaitForExit();

            Console.WriteLine("Agent registration and service restart completed.");

        }

        /// <summary>
        /// Branches on the ExitCode property. "0" and "3010" both enable the agent functions,
        /// disable the install entry in the saved settings and report success; the "3010" texts add
        /// a request to restart so the change-tracking driver loads. The portal-style box, with its
        /// extra flag set, is used when the automatic job setup was chosen. The text depends on
        /// RegistrationResult.
        /// </summary>
        public async Task ShowInstallMessageBox(string exitCode)
        {
            BlurVisible = Visibility.Hidden;

            if (ExitCode == "0")
            {
                Settings.Default.agentFuncEnabled = true;
                Settings.Default.agentFuncOpacity = "1";
                Settings.Default.installAgentEnable = false;
                Settings.Default.installAgentOpacity = "0.4";
                Settings.Default.Save();
                if (DefaultencryptCheckBox)
                {
                    if (RegistrationResult)
                    {
                        MessageBoxBackupPortal message = new MessageBoxBackupPortal();
                        await message.Show(string.Format("Agent wurde erfolgreich installiert und am Backup Portal registriert. Bitte überprüfen Sie im Backup Portal, ob die Automatische Einrichtung erfolgreich war."), true);
                    }
                    else
                    {
                        MessageBoxBackupPortal message = new MessageBoxBackupPortal();
                        await message.Show(string.Format("Agent wurde erfolgreich installiert, konnte jedoch nicht am Backup Portal registriert werden. Bitte überprüfen Sie im Backup Portal, ob die Automatische Einrichtung erfolgreich war."), true);
                    }
                }

                else
                {
                    if (RegistrationResult)
                    {
                        MessageBoxWPF message = new MessageBoxWPF();
                        await message.Show(string.Format("Agent wurde erfolgreich installiert und am Backup Portal registriert."), false);
                    }
                    else
                    {
                        MessageBoxWPF message = new MessageBoxWPF();
                        await message.Show(string.Format("Agent wurde erfolgreich installiert, konnte jedoch nicht am Backup Portal registriert werden."), false);

                    }
                }
            }
            else if (ExitCode == "3010")
            {
                Settings.Default.agentFuncEnabled = true;
                Settings.Default.agentFuncOpacity = "1";
                Settings.Default.installAgentEnable = false;
                Settings.Default.installAgentOpacity = "0.4";
                Settings.Default.Save();

                if (DefaultencryptCheckBox)
                {
                    if (RegistrationResult)
                    {
                        MessageBoxBackupPortal message = new MessageBoxBackupPortal();
                        await message.Show(string.Format("Agent wurde erfolgreich installiert und am Backup Portal registriert. Bitte überprüfen Sie im Backup Portal, ob die automatische Einrichtung erfolgreich war.\r\nBitte starten Sie Ihr System bei der nächsten Gelegenheit neu, damit der Changed Block Tracking Treiber durch das Betriebssystem geladen werden kann."), true);
                    }
                    else
                    {
                        MessageBoxBackupPortal message = new MessageBoxBackupPortal();
                        await message.Show(string.Format("Agent wurde erfolgreich installiert, konnte jedoch nicht am Backup Portal registriert werden. Bitte überprüfen Sie im Backup Portal, ob die Automatische Einrichtung erfolgreich war. Bitte überprüfen Sie im Portal ob die Automatische Einrichtung erfolgreich war. \r\nBitte starten Sie Ihr System bei der nächsten Gelegenheit neu, damit der Changed Block Tracking Treiber durch das Betriebssystem geladen werden kann."), true);
                    }

                }
                else
                {
                    if (RegistrationResult)
                    {
                        MessageBoxWPF message = new MessageBoxWPF();
                        await message.Show(string.Format("Agent wurde erfolgreich installiert und am Backup Portal registriert. \r\nBitte starten Sie Ihr System bei der nächsten Gelegenheit neu, damit der Changed Block Tracking Treiber durch das Betriebssystem geladen werden kann."), false);
                    }
                    else
                    {
                        MessageBoxWPF message = new MessageBoxWPF();
                        await message.Show(string.Format("Agent wurde erfolgreich installiert, konnte jedoch nicht am Backup Portal registriert werden. \r\nBitte starten Sie Ihr System bei der nächsten Gelegenheit neu, damit der Changed Block Tracking Treiber durch das Betriebssystem geladen werden kann."), false);

                    }

                }
            }
            else if (ExitCode == "1603")
            {
                MessageBoxWPF message = new MessageBoxWPF();
                await message.Show(string.Format("Es wurde festgestellt, dass auf ihrem Pc ein Neustart austeht. Bitte führen Sie diesen durch und versuchen es im Anschluss erneut"), false);
            }
            else
            {
                MessageBoxWPF message = new MessageBoxWPF();
                await message.Show(string.Format(Translations.MESSAGE_EXITUNDEFINED) + ExitCode, false);
            }
        }

        #region Register Agent at Portal

        /// <summary>
        /// Makes one attempt, then retries while it fails, for at most 10 attempts in total. Retry
        /// n sleeps 2000*n ms after its call, so the nine retries wait 2+4+…+18 = 90 s at most. The
        /// sleep runs even when that retry succeeds.
        /// </summary>
        public async Task<bool> RegisterAgentAtPortal()
        {
            RegistrationResult = false;
            int count = 1;
            await Task.Run(async () =>
            {
                RegistrationResult = await _reRegisterService.ReRigsterAgent(UserName, Password);
            });
            while (RegistrationResult != true && count < 10)
            {
                await Task.Run(async () =>
                {
                    RegistrationResult = await _reRegisterService.ReRigsterAgent(UserName, Password);
                    Thread.Sleep((2000 * count));
                });
                count = count + 1;
                // From the fifth retry on, the overlay shows count-4: count 6 shows 2, rising to 6
                // when count reaches 10.
                if (count >= 6)
                {
                    BlurText = string.Format(Translations.INSTALLER_PORTALTRYS, count - 4);
                }
            }
            return RegistrationResult;
        }

        #endregion

        #region Install Backup Agent
        [RelayCommand]
        public async Task InstallAgent()
        {
            // Declining the license only hides the overlay; nothing is downloaded or installed.
            MessageBoxCheckWPF licenseBox = new MessageBoxCheckWPF();

            if (await licenseBox.Show(Translations.BACKUP_LICENSE, true))
            {

                ProgressVisible = Visibility.Visible;
                BlurVisible = Visibility.Visible;

                // Saved together with the visibility change so the splash state is stored in the
                // settings before the long-running steps begin.
                Settings.Default.splashVisible = "Visible";
                if (DefaultencryptCheckBox)
                {
                    AgentAutoAgentVisibility = Visibility.Visible;
                }
                Settings.Default.Save();


                BlurText = "3. Agent am Portal registrieren";


                AgentDownloadProgress = Visibility.Visible;

                // Each stage is awaited before its spinner is swapped for a checkmark, so the
                // icons follow the actual progress.
                await _installerService.DownloadAgent();
                AgentDownloadProgress = Visibility.Hidden;
                AgentDownloadCheckmark = Visibility.Visible;
                AgentInstallingProgress = Visibility.Visible;
                await InstallLatestAgent();
                AgentInstallingProgress = Visibility.Hidden;
                AgentInstallingCheckmark = Visibility.Visible;
                MessageBoxWPF message = new MessageBoxWPF();

                // The returned path is not used here.
                await _installerService.GetInstallPath();
                AgentRegisterProgress = Visibility.Visible;
                // Only "0" and "3010" count as an installed agent; any other code goes straight to
                // the result message without a registration attempt.
                if (ExitCode != "3010" && ExitCode != "0")
                {
                    await ShowInstallMessageBox(ExitCode);
                }
                else
                {
                    await Task.Run(async () =>
                    {

                        // The check result is read after an added 3 s pause on the thread-pool
                        // thread.
                        RegistrationResult = await _reRegisterService.CheckRegistration();

                        Thread.Sleep(3000);
                    });

                    if (RegistrationResult)
                    {
                        if (DefaultencryptCheckBox)
                        {
                            AgentRegisterProgress = Visibility.Hidden;
                            AgentRegisterCheckmark = Visibility.Visible;
                            // With the automatic setup chosen, the registration step is marked
                            // done and a fixed 5 s pause runs under the setup spinner before the
                            // result is shown.
                            AgentAutoAgentProgress = Visibility.Visible;
                            await Task.Run(() =>
                            {
                                Thread.Sleep(5000);
                            });
                            await ShowInstallMessageBox(ExitCode);
                        }
                        else
                        {

                            await ShowInstallMessageBox(ExitCode);
                        }
                    }
                    else
                    {
                        // Same retry scheme as RegisterAgentAtPortal: up to ten attempts with
                        // growing pauses and the counter shown from the fifth retry. After it, the
                        // flow continues whether or not registration succeeded.
                        // ShowInstallMessageBox then reports the final RegistrationResult.
                        RegistrationResult = false;
                        int count = 1;
                        await Task.Run(async () =>
                        {
                            RegistrationResult = await _reRegisterService.ReRigsterAgent(UserName, Password);
                        });
                        while (RegistrationResult != true && count < 10)
                        {
                            await Task.Run(async () =>
                            {
                                RegistrationResult = await _reRegisterService.ReRigsterAgent(UserName, Password);
                                Thread.Sleep((2000 * count));
                            });
                            count = count + 1;
                            if (count >= 6)
                            {
                                BlurText = string.Format(Translations.INSTALLER_PORTALTRYS, count - 4);
                            }
                        }
                        // The registration checkmark is set here even when every attempt failed;
                        // the message text is what tells the user the outcome.
                        if (DefaultencryptCheckBox)
                        {
                            AgentRegisterProgress = Visibility.Hidden;
                            AgentRegisterCheckmark = Visibility.Visible;
                            AgentAutoAgentProgress = Visibility.Visible;
                            await Task.Run(() =>
                            {
                                Thread.Sleep(5000);
                            });
                            await ShowInstallMessageBox(ExitCode);
                        }
                        else
                        {

                            await ShowInstallMessageBox(ExitCode);
                        }
                    }
                }
            }
            else
            {
                BlurVisible = Visibility.Hidden;
            }


        }

        #endregion
    }
}
