/*
 * Exposes whether the agent is installed and where, as bindable properties filled from the
 * installer service by AgentCheck. Navigating to the page runs initialisation once, guarded by a
 * flag.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using welviBex.Backup.BackupAssistant.Infrastructure.Abstractions;
using Wpf.Ui.Common.Interfaces;

namespace welviBex.Backup.BackupAssistant.GUI.ViewModels
{
    public partial class ContainerViewModel : ObservableObject, INavigationAware
    {
        private readonly IAgentFunctionService _agentFunctionService;
        private readonly IAgentConfigurationService agentConfigurationService;
        private readonly IInstallerService _installerService;

        /// <summary>
        /// Set by InitializeViewModel, so later navigations to this page skip initialisation.
        /// </summary>
        private bool _isInitialized = false;
        [ObservableProperty]
        private string _accountName;
        [ObservableProperty]
        private bool _isInstalled;
        [ObservableProperty]
        private string _installPath;
        [ObservableProperty]
        private bool _isAgentInstalled;

        public void OnNavigatedFrom()
        {
            
        }

        public void OnNavigatedTo()
        {
            if (!_isInitialized)
            {
                InitializeViewModel();
            }
        }

        /// <summary>
        /// Checks installation first, then reads the install path. Each awaited result goes into an
        /// observable property, so bindings update as each one arrives.
        /// </summary>
        public async Task AgentCheck()
        {
            IsInstalled = await _installerService.IsAgentInstalled();
            await GetInstallPath();
        }

        public async Task GetInstallPath()
        {
            InstallPath = await _installerService.GetInstallPath();
        }
        [ObservableProperty]
        private string _test123 = "1233333333";
        public ContainerViewModel(IAgentConfigurationService agentConfigurationService, IInstallerService installerService)
        {
            // The installer service supplies both IsInstalled and InstallPath.
            _installerService = installerService;
        }

        private void InitializeViewModel()
        {
            _isInitialized = true;
        }
    }
}
