/*
 * Backs the WPF home page, which shows whether the backup agent is installed and up to date and
 * whether the portal and monitoring services can be reached, and which offers uninstall, update
 * and assistant-download commands. OnNavigatedTo applies the saved language to the thread and runs
 * GuiManger, which loads the account name, starts connection checks, asks the installer service
 * whether the agent is installed and where, and lets AgentCheck compare installed and available
 * versions. GuiManger also stores enable flags and opacity strings in Settings.Default according
 * to the install state. The uninstall and update commands show a blur overlay while the installer
 * service works, turn the returned exit code into a message and then run GuiManger again. All data
 * comes from the two services passed to the constructor.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Net;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using welviBex.Backup.BackupAssistant.GUI.Views.Controls;
using welviBex.Backup.BackupAssistant.Infrastructure;
using welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;
using welviBex.Backup.BackupAssistant.SettingsLibary;
using Wpf.Ui.Common.Interfaces;
using welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language;
using System.Globalization;
using CommunityToolkit.Mvvm.Input;

namespace welviBex.Backup.BackupAssistant.GUI.ViewModels;

public partial class HomeViewModel : ObservableObject, INavigationAware
{
    /// <summary>
    /// Every install, version, connection, plug-in and download query goes through this service.
    /// </summary>
    private readonly IInstallerService _installerService;

    private bool _isInitialized = false;

    /// <summary>
    /// Each [ObservableProperty] field gets a generated public property with change notification,
    /// named in PascalCase without the leading underscore (installPath becomes InstallPath). Some
    /// methods read the backing fields isInstalled and installPath directly; these hold whatever
    /// was last assigned through the properties.
    /// </summary>
    [ObservableProperty]
    private bool _portalConnection;

    [ObservableProperty]
    private bool _isBusy;

    [ObservableProperty]
    private bool _servicesConnected = false;

    [ObservableProperty]
    private bool _isPortalConnection;

    [ObservableProperty]
    private bool _isAmpConnection;

    [ObservableProperty]
    private string _installedAgentSubVersion;

    /// <summary>
    /// Filled by GetInstallPath. GuiManger calls GetAccountName before GetInstallPath, so on the
    /// first run GetAccountName passes the previous value, null, to GetPlugIns.
    /// </summary>
    [ObservableProperty]
    private string installPath;

    /// <summary>
    /// Set from IsAgentInstalled in GuiManger. AgentCheck and both Settings branches depend on it,
    /// so it must be assigned before they run.
    /// </summary>
    [ObservableProperty]
    private bool isInstalled;

    [ObservableProperty]
    private Visibility _pluginsVisible;
    [ObservableProperty]
    private bool _isAgentCurrent;
    [ObservableProperty]
    private Visibility _ampProgress;
    [ObservableProperty]
    private Visibility _portalProgess;
    [ObservableProperty]
    private Visibility _uninstallAgentVisible;
    [ObservableProperty]
    private Visibility _connectionProgress;
    /// <summary>
    /// The glyph name and colour for the combined connection indicator. Only ServiceConnectionCheck
    /// writes them.
    /// </summary>
    [ObservableProperty]
    private string _connectionIcon;
    [ObservableProperty]
    private string _connectionColor;
    [ObservableProperty]
    private string _agentFunctionButton;
    [ObservableProperty]
    private string _accountName;
    [ObservableProperty]
    private string _systemName;

    private readonly IAgentConfigurationService _agentConfigurationService;

    public HomeViewModel(IInstallerService installerService, IAgentConfigurationService agentConfigurationService)
    {
        _installerService = installerService;
        _agentConfigurationService = agentConfigurationService;
    }

    [ObservableProperty]
    private string _plugInString = "";
    /// <summary>
    /// Stores the newest available agent version in CurrentAgent. Exceptions from the service
    /// propagate to AgentCheck, which sets CurrentAgent to null. The method always returns true
    /// when it completes.
    /// </summary>
    public async Task<bool> GetCurrentAgent()
    {
        CurrentAgent = await _installerService.GetCurrentVersion();
        return true;
    }
    public void OnNavigatedFrom() { }

    /// <summary>
    /// The steps run in a fixed order: install state, then install path, then the version check,
    /// because AgentCheck branches on isInstalled. GetAccountName and GetPlugIns are async void,
    /// and neither they nor the ServiceConnectionCheck calls are awaited. This method can therefore
    /// return before their results appear.
    /// </summary>
    public async Task GuiManger()
    {
        GetAccountName();
        ServiceConnectionCheck();
        IsInstalled= await _installerService.IsAgentInstalled();
        await GetInstallPath();
        await AgentCheck();

        // The two branches are mutually exclusive. Not installed disables agent functions (opacity
        // 0.4) and enables install. Installed does the reverse and also loads the plug-in list.
        // Save persists both cases.
        if (!isInstalled)
        {
            Settings.Default.agentFuncEnabled = false;
            Settings.Default.agentFuncOpacity = "0.4";
            Settings.Default.installAgentEnable = true;
            Settings.Default.installAgentOpacity = "1";
            Settings.Default.Save();
        }
        if(isInstalled)
        {
            Settings.Default.agentFuncEnabled = true;
            Settings.Default.agentFuncOpacity = "1";
            Settings.Default.installAgentEnable = false;
            Settings.Default.installAgentOpacity = "0.4";
            Settings.Default.Save();
            GetPlugIns();
        }
        // A second connection check runs alongside the one started above. Both write the same
        // indicator properties, so whichever finishes last determines what is shown.
        Task.Run(() => { ServiceConnectionCheck(); });
        await IsAssistCurrent();
    }
    public async Task AskForUpdate()
    {
        // Waits one second on a pool thread before the prompt appears.
        await Task.Run(() => { Thread.Sleep(1000); });
        MessageBoxWPF message = new MessageBoxWPF();

        // Show with true returns whether the user confirmed. UpdateAgent is started here without
        // being awaited.
        if (await message.Show("Es gibt ein neues Update für den Backup Agenten. Wollen Sie jetzt installieren?", true))
        {
            UpdateAgent();
        }
    }
    /// <summary>
    /// The try also covers the awaited plug-in lookup. So a null server, a throwing GetServer or a
    /// failing GetPlugIns all fall back to the machine name and the not-found text. With a server,
    /// SystemName becomes "Plug-ins " followed by the service's plug-in string.
    /// </summary>
    public async void GetAccountName()
    {
        try
        {
            var serverAccount=_agentConfigurationService.GetServer();
            if (serverAccount != null)
            {
                AccountName = serverAccount.Account;
                SystemName = "Plug-ins " + await _installerService.GetPlugIns(installPath);
            }
            else
            {
                SystemName = Translations.HOME_NOBACKUPFOUND;
                AccountName= Environment.MachineName;
            }
            
        }
        catch (Exception)
        {
            SystemName = Translations.HOME_NOBACKUPFOUND;
            AccountName=Environment.MachineName;
        }
    }

    [ObservableProperty]
    private string _name = "";
    [ObservableProperty]
    private string _currentAgent="";
    [ObservableProperty]
    private string _installedAgent="checking....";
    [ObservableProperty]
    private string _ampGlyph = "ArrowClockwise24";
    [ObservableProperty]
    private string _portalGylph = "ArrowClockwise24";
    [ObservableProperty]
    private string _portalColor = "";
    [ObservableProperty]
    private string _ampColor = "";
    [ObservableProperty]
    public Visibility needUpdate = Visibility.Hidden;
    [ObservableProperty]
    private Visibility _installAgentButton=Visibility.Hidden;
    [ObservableProperty]
    private string needUpdateColor = "{DynamicResource TextFillColorPrimaryBrush}";
    [ObservableProperty]
    private string exeName = "";
    [ObservableProperty]
    private bool _updateFirst = true;
    [ObservableProperty]
    private string currentAssist="";
    [ObservableProperty]
    private string installedAssist="1.0.1";
    [ObservableProperty]
    private string downloadAssistant="";
    /// <summary>
    /// Starts the check on a pool thread and does not await it, so the returned Task completes at
    /// once. The initial test always calls both services. If either reports false, up to 10 further
    /// rounds query both services again with no delay. Only after all 10 rounds fail does the red
    /// disconnected state appear.
    /// </summary>
    public async Task ServiceConnectionCheck()
    {
        Task.Run(async () =>
        {
            var responsePortal = await _installerService.GetPortalConnection();
            if (await _installerService.GetAmpConnection() && responsePortal)
            {
                ConnectionBox = Translations.HOME_BACKUPSERVICECONNECTIONTRUE;
                ConnectionProgress = Visibility.Hidden;
                ConnectionColor = "MediumSeaGreen";
                ConnectionIconVisibility = Visibility.Visible;
                ConnectionIcon = "PlugConnectedCheckmark20";
            }
            else
            {
                bool connectionsEstablished = false;
                int numAttempts = 0;
                // numAttempts grows only on a failed round. For example, if both services succeed
                // in the third round, the loop exits with numAttempts at 2.
                while (!connectionsEstablished && numAttempts < 10)
                {
                    var responsePortal2 = await _installerService.GetPortalConnection();
                    var responseAmp = await _installerService.GetAmpConnection();

                    if (responsePortal2 && responseAmp)
                    {
                        ConnectionBox = Translations.HOME_BACKUPSERVICECONNECTIONTRUE;
                        ConnectionProgress = Visibility.Hidden;
                        ConnectionColor = "MediumSeaGreen";
                        ConnectionIconVisibility = Visibility.Visible;
                        ConnectionIcon = "PlugConnectedCheckmark20";
                        connectionsEstablished = true;

                    }
                    else
                    {
                        numAttempts++;
                    }
                }

                if (!connectionsEstablished)
                {
                    ConnectionBox = Translations.HOME_BACKUPSERVICECONNECTIONFALSE;
                    ConnectionProgress = Visibility.Hidden;
                    ConnectionColor = "#E95C52";
                    ConnectionIconVisibility = Visibility.Visible;
                    ConnectionIcon = "PlugDisconnected20";
                }
            }
        });
    }

    /// <summary>
    /// Shows the BaUpdate indicator when the installer service reports that the assistant is
    /// outdated, and hides it otherwise.
    /// </summary>
    public async Task<bool> IsAssistCurrent()
    {
        if(await _installerService.IsAssistCurrent()) 
        { 
            BaUpdate = Visibility.Hidden; 
            return true; 
        }
        else
        {
            BaUpdate = Visibility.Visible;
            return false;
        }
    }


    /// <summary>
    /// Called when the page is navigated to.
    /// <para>Loads the data as soon as the user clicks on the page.</para>
    /// </summary>
    public async void OnNavigatedTo()
    {
        // The culture comes from the saved language code and is set on the current thread before
        // GuiManger runs, so formatting done on this thread uses that language.
        var culture = new CultureInfo(Settings.Default.languageCode);
        Thread.CurrentThread.CurrentCulture = culture;
        Thread.CurrentThread.CurrentUICulture = culture;
        if (!_isInitialized)
        {
            InitializeViewModel();
        }
        // OnNavigatedTo is async void, so this catch is the only place that reports GuiManger
        // failures. It shows the exception message.
        try
        {
            await GuiManger(); 
        }
        catch (Exception ex)
        {
            await new MessageBoxWPF().Show(ex.Message, false);
        }
    }
    public async Task GetInstallPath()
    {
        InstallPath = await _installerService.GetInstallPath();
    }

    /// <summary>
    /// Sets every version-related display property for one of two states. The not-installed state
    /// shows the install button. The installed state shows the version and update information.
    /// </summary>
    public async Task AgentCheck()
    {
        if (!isInstalled)
        {
            NeedUpdateColor = "#E95C52"; PluginsVisible = Visibility.Hidden; 
            NeedUpdate = Visibility.Hidden; UninstallAgentVisible = Visibility.Hidden; IsAgentCurrent = false; 
            InstalledAgent = Translations.MESSAGE_NOTINSTALLED ?? ""; InstallAgentButton = Visibility.Visible; InstalledAgentSubVersion = Translations.HOME_AGENTNOTINSTALLED;
            AgentFunctionButton = Translations.HOME_INSTALLAGENTBUTTON;
        }
        else
        {
            AgentFunctionButton = Translations.HOME_UNINSTALLAGENTBUTTON;
            InstallAgentButton = Visibility.Hidden;InstalledAgent = await _installerService.GetInstalledVersion();
            var secondDotIndex=InstalledAgent.IndexOf('.', InstalledAgent.IndexOf('.') + 1);
            var subVersionString = InstalledAgent.Substring(0, secondDotIndex);
            InstalledAgentSubVersion = string.Format(Translations.HOME_AGENTINSTALLEDCONTENT, subVersionString);
            try
            {                
                await GetCurrentAgent();
                
            }
            catch (Exception)
            {
                CurrentAgent = null;
            }
            // The comparison is an exact string match, not a numeric one. Three cases follow: a
            // differing, known current version prompts for an update; an equal version marks the
            // agent as current; a failed lookup (null) still shows the update hint but never
            // prompts.
            if (InstalledAgent!=CurrentAgent && CurrentAgent!=null)
            {
                
                PluginsVisible = Visibility.Visible; NeedUpdate = Visibility.Visible; NeedUpdateColor = "#F29400"; 
                UninstallAgentVisible = Visibility.Visible; IsAgentCurrent = false;
                // UpdateFirst limits the automatic prompt to once per view-model instance.
                // AskForUpdate is started here without being awaited.
                if(UpdateFirst)
                {
                    UpdateFirst=false;
                    AskForUpdate();
                }
            }
            else if(InstalledAgent==CurrentAgent)
            {
                PluginsVisible = Visibility.Visible; NeedUpdate = Visibility.Hidden; NeedUpdateColor = "MediumSeaGreen"; 
                UninstallAgentVisible = Visibility.Visible; IsAgentCurrent = true;
            }
            else
            {
                PluginsVisible = Visibility.Visible; NeedUpdate = Visibility.Visible; NeedUpdateColor = "#F29400";
                UninstallAgentVisible = Visibility.Visible; IsAgentCurrent = false;
            }
        }
    }


    /// <summary>
    /// Initialize the view model.
    /// </summary>
    private void InitializeViewModel()
    {
        _isInitialized = true;
    }



    /// <summary>
    /// async void and not awaited by GuiManger, so PlugInString updates whenever the service
    /// answers.
    /// </summary>
    public async void GetPlugIns()
    {
        PlugInString= await _installerService.GetPlugIns(installPath);
    }

    /// <summary>
    /// Reruns the single monitoring-connection check, unlike ServiceConnectionCheck, which tests
    /// both services together.
    /// </summary>
    public async Task RepeatAmpConnection()
    {
        await GetAmpConnection();
    }

    /// <summary>
    /// Reruns the single portal-connection check.
    /// </summary>
    public async Task RepeatPortalConnection()
    {
        await GetPortalConnection();
    }
    [ObservableProperty]
    private string _blurHeader;
    /// <summary>
    /// Maps the uninstaller's exit code to a message. "0" means success: that message is not
    /// awaited, so the Settings are saved while the box is still open. "3010" and "1603" each have
    /// their own text. Any other code is passed as the format argument of the unknown-error text.
    /// </summary>
    public async void UninstallExitCode(string exitCode)
    {
        if (exitCode == "0")
        {
            MessageBoxWPF messageBoxWPF = new MessageBoxWPF();
            messageBoxWPF.Show(string.Format(Translations.MESSAGE_UNINSTALLINGSUCCESFULL), false);
            Settings.Default.agentFuncEnabled = false;
            Settings.Default.agentFuncOpacity = "0.4";
            Settings.Default.installAgentEnable = true;
            Settings.Default.installAgentOpacity = "1";
            Settings.Default.Save();
        } else if (exitCode == "3010")
        {
            MessageBoxWPF messageBoxWPF = new MessageBoxWPF();
            await messageBoxWPF.Show(string.Format(Translations.MESSAGE_CANTUNINSTALLAGENT), false);
        }else if (exitCode == "1603")
        {
            MessageBoxWPF messageBoxWPF = new MessageBoxWPF();
            await messageBoxWPF.Show(string.Format("Es wurde festegestellt, dass ein Neustart auf Ihrem System aussteht, bitte führen Sie diesen durch und starten die Deinstallation erneut"), false);
        }
        else
        {
            MessageBoxWPF messageBoxWPF = new MessageBoxWPF();
            await messageBoxWPF.Show(string.Format(Translations.MESSAGE_CANTUNINSTALLAGENTUKNOWN, exitCode), false);
        }
    }

    /// <summary>
    /// The generated UninstallAgentCommand runs this method. Nothing happens unless the user
    /// confirms. The overlay stays visible only while the uninstaller is awaited. Afterwards
    /// UninstallExitCode and GuiManger both start without being awaited.
    /// </summary>
    [RelayCommand]
    public async Task UninstallAgent()
    {
        MessageBoxWPF messageBoxWPF = new MessageBoxWPF();
        if (await messageBoxWPF.Show(Translations.MESSAGE_DOYOUWANTTOUNINSTALL, true))
        {
            string exitCode = "";
            BlurVisible = Visibility.Visible;
            BlurHeader = "Agent Deinstallieren";
            BlurText = Translations.MESSAGE_AGENTUNINSTALLING;
            exitCode = await _installerService.UninstallAgent();
            BlurVisible = Visibility.Hidden;
            UninstallExitCode(exitCode);
            GuiManger();
        }
    }

    [ObservableProperty]
    private Visibility _baUpdate = Visibility.Hidden;
    [ObservableProperty]
    private Visibility _blurVisible = Visibility.Hidden;

    [ObservableProperty]
    private string _blurText = "";

    [ObservableProperty]
    private Visibility _ampGlyphVisible=Visibility.Hidden;

    [ObservableProperty]
    private Visibility _portalGlyphVisible = Visibility.Hidden;

    /// <summary>
    /// Text of as an indicator if there is a connection to the welviBex Backup web portal
    /// </summary>
    [ObservableProperty]
    private string _connectionBox= Translations.HOME_CONNECTIONTRYING;

    [ObservableProperty]
    private Visibility _connectionIconVisibility=Visibility.Hidden;

    /// <summary>
    /// Establish a connection with the welviBex Backup web portal
    /// </summary>
    public async Task GetPortalConnection()
    {
        // Both outcomes hide the spinner and show a glyph. Only success sets IsPortalConnection; a
        // failure leaves its previous value unchanged.
        if (await _installerService.GetPortalConnection())
        {
            PortalProgess = Visibility.Hidden;
            PortalGlyphVisible = Visibility.Visible;
            PortalGylph = "CheckmarkCircle24"; PortalColor="#41A62A";
            IsPortalConnection = true;
        }
        else
        {
            PortalProgess = Visibility.Hidden;
            PortalGlyphVisible = Visibility.Visible;
            PortalGylph = "DismissCircle32"; PortalColor = "#E4115B";
        }       
    }

    /// <summary>
    /// Establish a connection with the welviBex Backup Monitoring Portal
    /// </summary>
    public async Task GetAmpConnection()
    {
        // Same pattern as the portal check: only success sets IsAmpConnection, and a failure
        // leaves it untouched.
        if (await _installerService.GetAmpConnection())
        {
            AmpProgress = Visibility.Hidden;
            AmpGlyphVisible = Visibility.Visible;
            AmpGlyph = "CheckmarkCircle24"; AmpColor = "#41A62A";
            IsAmpConnection = true;
        }
        else
        {
            AmpProgress = Visibility.Hidden;
            AmpGlyphVisible = Visibility.Visible;
            AmpGlyph = "DismissCircle32"; AmpColor = "#E4115B";
        }
        
    }

    /// <summary>
    /// The overlay properties, the update call and the unawaited GuiManger run inside Task.Run, so
    /// they execute on a pool thread. exitCode is captured by the lambda and read only after that
    /// task completes. Results are mapped as follows: "3010" and "0" get their own messages, and
    /// any other code is appended to the undefined-result text. Any exception hides the overlay and
    /// shows a fixed failure message.
    /// </summary>
    [RelayCommand]
    public async Task UpdateAgent()
    {
        try
        {
            string exitCode="";
            await Task.Run(async () =>
            {
                BlurVisible = Visibility.Visible;
                NeedUpdate = Visibility.Hidden;
                BlurHeader = "Agent Update";
                BlurText = string.Format(Translations.MESSAGE_DOWNLOADANDUPDATE);
                exitCode = await _installerService.UpdateAgent();
                BlurVisible = Visibility.Hidden;
                GuiManger();
            });
            MessageBoxWPF message = new MessageBoxWPF();
            if (exitCode == "3010")
            {
                await message.Show(string.Format(Translations.MESSAGE_EXIT3010), false);
            }else if (exitCode == "0")
            {
                await message.Show(string.Format(Translations.MESSAGE_EXIT0), false);
            }
            else
            {
                await message.Show(string.Format(Translations.MESSAGE_EXITUNDEFINED) + exitCode, false);
            }
        }
        catch (Exception err)
        {
            BlurVisible = Visibility.Hidden;
            MessageBoxWPF message = new MessageBoxWPF();
            await message.Show("Agent konnte nicht upgedated werden. Unbekannter Fehler", false);
        }
    }
    /// <summary>
    /// The method contains no await, so it finishes synchronously. It passes the formatted
    /// port-wiki text to the service's OpenWiki.
    /// </summary>
    [RelayCommand]
    private async Task OpenPortWiki()
    {
        var wikiString = string.Format(Translations.WIKI_NEEDEDPORTS);
        _installerService.OpenWiki(wikiString);
    }
    /// <summary>
    /// Gets the download target from the service and opens it with the shell. UseShellExecute lets
    /// a URL or file path open in its default handler. As an async void command, its exceptions are
    /// not caught here.
    /// </summary>
    [RelayCommand]
    public async void DownloadNewAssistant()
    {
        DownloadAssistant = await _installerService.GetAssistantDownload();

        // These ServicePointManager settings are process-wide statics. They affect later
        // ServicePointManager-based connections in this process, not the shell launch below.
        ServicePointManager.Expect100Continue = true;
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

        var processInfo = new System.Diagnostics.ProcessStartInfo()
        {
            FileName = DownloadAssistant,
            UseShellExecute = true,
        };
        System.Diagnostics.Process.Start(processInfo);
    }
}
