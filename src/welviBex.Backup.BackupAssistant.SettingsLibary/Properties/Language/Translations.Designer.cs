namespace welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Translations {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Translations() {
        }
        
        /// <summary>
        ///   Gibt die vom System.Resources.ResourceManager für diese Klasse zwischengespeicherte Instanz zurück.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language.Translations", typeof(Translations).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AGENTFUNC_ADDTOINITIAL {
            get {
                return ResourceManager.GetString("AGENTFUNC_ADDTOINITIAL", resourceCulture);
            }
        }
        
        public static string AGENTFUNC_AGENTISINSTALLING {
            get {
                return ResourceManager.GetString("AGENTFUNC_AGENTISINSTALLING", resourceCulture);
            }
        }
        
        public static string AGENTFUNC_BACKUPRESETCONTENT {
            get {
                return ResourceManager.GetString("AGENTFUNC_BACKUPRESETCONTENT", resourceCulture);
            }
        }
        
        public static string AGENTFUNC_OPENXLOGCONTENT {
            get {
                return ResourceManager.GetString("AGENTFUNC_OPENXLOGCONTENT", resourceCulture);
            }
        }
        
        public static string AGENTFUNC_STARTBACKUPCONTENT {
            get {
                return ResourceManager.GetString("AGENTFUNC_STARTBACKUPCONTENT", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTION_ADDEDTOINITIAL {
            get {
                return ResourceManager.GetString("AGENTFUNCTION_ADDEDTOINITIAL", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTIONS_ACCOUNT {
            get {
                return ResourceManager.GetString("AGENTFUNCTIONS_ACCOUNT", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTIONS_BACKUPRESETBUTTON {
            get {
                return ResourceManager.GetString("AGENTFUNCTIONS_BACKUPRESETBUTTON", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTIONS_INITIALBACKUPBUTTON {
            get {
                return ResourceManager.GetString("AGENTFUNCTIONS_INITIALBACKUPBUTTON", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTIONS_LEGEND {
            get {
                return ResourceManager.GetString("AGENTFUNCTIONS_LEGEND", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTIONS_OPEN {
            get {
                return ResourceManager.GetString("AGENTFUNCTIONS_OPEN", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTIONS_RENEW {
            get {
                return ResourceManager.GetString("AGENTFUNCTIONS_RENEW", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTIONS_RERIGSTERBUTTON {
            get {
                return ResourceManager.GetString("AGENTFUNCTIONS_RERIGSTERBUTTON", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTIONS_STARTEN {
            get {
                return ResourceManager.GetString("AGENTFUNCTIONS_STARTEN", resourceCulture);
            }
        }
        
        public static string AGENTFUNCTIONS_SYSTEM {
            get {
                return ResourceManager.GetString("AGENTFUNCTIONS_SYSTEM", resourceCulture);
            }
        }
        
        public static string AGENTINSTALLER_EXCHANGEPLUGIN {
            get {
                return ResourceManager.GetString("AGENTINSTALLER_EXCHANGEPLUGIN", resourceCulture);
            }
        }
        
        public static string AGENTINSTALLER_IMAGEPLUGIN {
            get {
                return ResourceManager.GetString("AGENTINSTALLER_IMAGEPLUGIN", resourceCulture);
            }
        }
        
        public static string AGENTINSTALLER_ORACLEPLUGIN {
            get {
                return ResourceManager.GetString("AGENTINSTALLER_ORACLEPLUGIN", resourceCulture);
            }
        }
        
        public static string AGENTINSTALLER_SQLPLUGIN {
            get {
                return ResourceManager.GetString("AGENTINSTALLER_SQLPLUGIN", resourceCulture);
            }
        }
        
        public static string BACKUP_LICENSE {
            get {
                return ResourceManager.GetString("BACKUP_LICENSE", resourceCulture);
            }
        }
        
        public static string BLUR_AGENTDOWNLOADINSTALL {
            get {
                return ResourceManager.GetString("BLUR_AGENTDOWNLOADINSTALL", resourceCulture);
            }
        }
        
        public static string BUTTON_NO {
            get {
                return ResourceManager.GetString("BUTTON_NO", resourceCulture);
            }
        }
        
        public static string BUTTON_OKAY {
            get {
                return ResourceManager.GetString("BUTTON_OKAY", resourceCulture);
            }
        }
        
        public static string BUTTON_YES {
            get {
                return ResourceManager.GetString("BUTTON_YES", resourceCulture);
            }
        }
        
        public static string containerAgentFunctions {
            get {
                return ResourceManager.GetString("containerAgentFunctions", resourceCulture);
            }
        }
        
        public static string containerAgentInstaller {
            get {
                return ResourceManager.GetString("containerAgentInstaller", resourceCulture);
            }
        }
        
        public static string containerHome {
            get {
                return ResourceManager.GetString("containerHome", resourceCulture);
            }
        }
        
        public static string containerSettings {
            get {
                return ResourceManager.GetString("containerSettings", resourceCulture);
            }
        }
        
        public static string ERROR_DIDNTCHOOSEPATH {
            get {
                return ResourceManager.GetString("ERROR_DIDNTCHOOSEPATH", resourceCulture);
            }
        }
        
        public static string ERROR_FTPEMPTY {
            get {
                return ResourceManager.GetString("ERROR_FTPEMPTY", resourceCulture);
            }
        }
        
        public static string ERROR_WRONGFTP {
            get {
                return ResourceManager.GetString("ERROR_WRONGFTP", resourceCulture);
            }
        }
        
        public static string funcInformation {
            get {
                return ResourceManager.GetString("funcInformation", resourceCulture);
            }
        }
        
        public static string funcNewReg {
            get {
                return ResourceManager.GetString("funcNewReg", resourceCulture);
            }
        }
        
        public static string funcOpenXlog {
            get {
                return ResourceManager.GetString("funcOpenXlog", resourceCulture);
            }
        }
        
        public static string funcStartBackupInfo {
            get {
                return ResourceManager.GetString("funcStartBackupInfo", resourceCulture);
            }
        }
        
        public static string funcStartInitial {
            get {
                return ResourceManager.GetString("funcStartInitial", resourceCulture);
            }
        }
        
        public static string HEADER_HOME {
            get {
                return ResourceManager.GetString("HEADER_HOME", resourceCulture);
            }
        }
        
        public static string HEADER_JOBS {
            get {
                return ResourceManager.GetString("HEADER_JOBS", resourceCulture);
            }
        }
        
        public static string HEADER_KONFIG {
            get {
                return ResourceManager.GetString("HEADER_KONFIG", resourceCulture);
            }
        }
        
        public static string HEADER_SETTINGS {
            get {
                return ResourceManager.GetString("HEADER_SETTINGS", resourceCulture);
            }
        }
        
        public static string headerHome {
            get {
                return ResourceManager.GetString("headerHome", resourceCulture);
            }
        }
        
        public static string HOME_AGENTINSTALLEDCONTENT {
            get {
                return ResourceManager.GetString("HOME_AGENTINSTALLEDCONTENT", resourceCulture);
            }
        }
        
        public static string HOME_AGENTNOTINSTALLED {
            get {
                return ResourceManager.GetString("HOME_AGENTNOTINSTALLED", resourceCulture);
            }
        }
        
        public static string HOME_AMP_CONNECTION {
            get {
                return ResourceManager.GetString("HOME_AMP_CONNECTION", resourceCulture);
            }
        }
        
        public static string HOME_BACKUPSERVICECONNECTIONFALSE {
            get {
                return ResourceManager.GetString("HOME_BACKUPSERVICECONNECTIONFALSE", resourceCulture);
            }
        }
        
        public static string HOME_BACKUPSERVICECONNECTIONTRUE {
            get {
                return ResourceManager.GetString("HOME_BACKUPSERVICECONNECTIONTRUE", resourceCulture);
            }
        }
        
        public static string HOME_CONNECTIONTRYING {
            get {
                return ResourceManager.GetString("HOME_CONNECTIONTRYING", resourceCulture);
            }
        }
        
        public static string HOME_INSTALLAGENTBUTTON {
            get {
                return ResourceManager.GetString("HOME_INSTALLAGENTBUTTON", resourceCulture);
            }
        }
        
        public static string HOME_NOBACKUPFOUND {
            get {
                return ResourceManager.GetString("HOME_NOBACKUPFOUND", resourceCulture);
            }
        }
        
        public static string HOME_PORTAL_CONNECTION {
            get {
                return ResourceManager.GetString("HOME_PORTAL_CONNECTION", resourceCulture);
            }
        }
        
        public static string HOME_SOFTWARE {
            get {
                return ResourceManager.GetString("HOME_SOFTWARE", resourceCulture);
            }
        }
        
        public static string HOME_UNIINSTALLAGENT {
            get {
                return ResourceManager.GetString("HOME_UNIINSTALLAGENT", resourceCulture);
            }
        }
        
        public static string HOME_UNINSTALLAGENTBUTTON {
            get {
                return ResourceManager.GetString("HOME_UNINSTALLAGENTBUTTON", resourceCulture);
            }
        }
        
        public static string HOME_UPDATEAGENTBUTTON {
            get {
                return ResourceManager.GetString("HOME_UPDATEAGENTBUTTON", resourceCulture);
            }
        }
        
        public static string HOME_UPDATEASSISTANTBUTTON {
            get {
                return ResourceManager.GetString("HOME_UPDATEASSISTANTBUTTON", resourceCulture);
            }
        }
        
        public static string HOME_USEDPORTSWIKIBUTTON {
            get {
                return ResourceManager.GetString("HOME_USEDPORTSWIKIBUTTON", resourceCulture);
            }
        }
        
        public static string homeConnect1 {
            get {
                return ResourceManager.GetString("homeConnect1", resourceCulture);
            }
        }
        
        public static string homeInstalledAgent {
            get {
                return ResourceManager.GetString("homeInstalledAgent", resourceCulture);
            }
        }
        
        public static string homeMain1 {
            get {
                return ResourceManager.GetString("homeMain1", resourceCulture);
            }
        }
        
        public static string homeMain2 {
            get {
                return ResourceManager.GetString("homeMain2", resourceCulture);
            }
        }
        
        public static string homeMain3 {
            get {
                return ResourceManager.GetString("homeMain3", resourceCulture);
            }
        }
        
        public static string homeMain4 {
            get {
                return ResourceManager.GetString("homeMain4", resourceCulture);
            }
        }
        
        public static string homeMain5 {
            get {
                return ResourceManager.GetString("homeMain5", resourceCulture);
            }
        }
        
        public static string homeMain6 {
            get {
                return ResourceManager.GetString("homeMain6", resourceCulture);
            }
        }
        
        public static string homeMain7 {
            get {
                return ResourceManager.GetString("homeMain7", resourceCulture);
            }
        }
        
        public static string homeMain8 {
            get {
                return ResourceManager.GetString("homeMain8", resourceCulture);
            }
        }
        
        public static string homeMain9 {
            get {
                return ResourceManager.GetString("homeMain9", resourceCulture);
            }
        }
        
        public static string homePlugIns {
            get {
                return ResourceManager.GetString("homePlugIns", resourceCulture);
            }
        }
        
        public static string homePortButton {
            get {
                return ResourceManager.GetString("homePortButton", resourceCulture);
            }
        }
        
        public static string INITIAL_BACKUPINFO {
            get {
                return ResourceManager.GetString("INITIAL_BACKUPINFO", resourceCulture);
            }
        }
        
        public static string INITIAL_CANCELBACKUPBUTTON {
            get {
                return ResourceManager.GetString("INITIAL_CANCELBACKUPBUTTON", resourceCulture);
            }
        }
        
        public static string INITIAL_CHOOSEBACKUP {
            get {
                return ResourceManager.GetString("INITIAL_CHOOSEBACKUP", resourceCulture);
            }
        }
        
        public static string INITIAL_CONFIGHEADER {
            get {
                return ResourceManager.GetString("INITIAL_CONFIGHEADER", resourceCulture);
            }
        }
        
        public static string INITIAL_CREATEINITIAL {
            get {
                return ResourceManager.GetString("INITIAL_CREATEINITIAL", resourceCulture);
            }
        }
        
        public static string INITIAL_FREESPACE {
            get {
                return ResourceManager.GetString("INITIAL_FREESPACE", resourceCulture);
            }
        }
        
        public static string INITIAL_FTP {
            get {
                return ResourceManager.GetString("INITIAL_FTP", resourceCulture);
            }
        }
        
        public static string INITIAL_FTPHEADER {
            get {
                return ResourceManager.GetString("INITIAL_FTPHEADER", resourceCulture);
            }
        }
        
        public static string INITIAL_FTPTEXT {
            get {
                return ResourceManager.GetString("INITIAL_FTPTEXT", resourceCulture);
            }
        }
        
        public static string INITIAL_FTPYESNO {
            get {
                return ResourceManager.GetString("INITIAL_FTPYESNO", resourceCulture);
            }
        }
        
        public static string INITIAL_HEADER {
            get {
                return ResourceManager.GetString("INITIAL_HEADER", resourceCulture);
            }
        }
        
        public static string INITIAL_IFYOUCHOOSEFTP {
            get {
                return ResourceManager.GetString("INITIAL_IFYOUCHOOSEFTP", resourceCulture);
            }
        }
        
        public static string INITIAL_INSTRUCTION {
            get {
                return ResourceManager.GetString("INITIAL_INSTRUCTION", resourceCulture);
            }
        }
        
        public static string INITIAL_JOBCOUNTCONTENT {
            get {
                return ResourceManager.GetString("INITIAL_JOBCOUNTCONTENT", resourceCulture);
            }
        }
        
        public static string INITIAL_PATH {
            get {
                return ResourceManager.GetString("INITIAL_PATH", resourceCulture);
            }
        }
        
        public static string INITIAL_PROCESSINGCHUNK {
            get {
                return ResourceManager.GetString("INITIAL_PROCESSINGCHUNK", resourceCulture);
            }
        }
        
        public static string INITIAL_STARTBACKUP {
            get {
                return ResourceManager.GetString("INITIAL_STARTBACKUP", resourceCulture);
            }
        }
        
        public static string INITIAL_STARTBACKUPBUTTON {
            get {
                return ResourceManager.GetString("INITIAL_STARTBACKUPBUTTON", resourceCulture);
            }
        }
        
        public static string INITIAL_STARTBACKUPTEXT {
            get {
                return ResourceManager.GetString("INITIAL_STARTBACKUPTEXT", resourceCulture);
            }
        }
        
        public static string INITIAL_TEXTJOBRUNNING {
            get {
                return ResourceManager.GetString("INITIAL_TEXTJOBRUNNING", resourceCulture);
            }
        }
        
        public static string INITIALBLUR_CREATEBACKUP {
            get {
                return ResourceManager.GetString("INITIALBLUR_CREATEBACKUP", resourceCulture);
            }
        }
        
        public static string INITIALBLUR_CREATEFOLDER {
            get {
                return ResourceManager.GetString("INITIALBLUR_CREATEFOLDER", resourceCulture);
            }
        }
        
        public static string INITIALBLUR_SYNCHMETA {
            get {
                return ResourceManager.GetString("INITIALBLUR_SYNCHMETA", resourceCulture);
            }
        }
        
        public static string INITIALWINDOW_FTPHEADER {
            get {
                return ResourceManager.GetString("INITIALWINDOW_FTPHEADER", resourceCulture);
            }
        }
        
        public static string INITIALWINDOW_FTPPASSWORD {
            get {
                return ResourceManager.GetString("INITIALWINDOW_FTPPASSWORD", resourceCulture);
            }
        }
        
        public static string INITIALWINDOW_FTPUSERNAME {
            get {
                return ResourceManager.GetString("INITIALWINDOW_FTPUSERNAME", resourceCulture);
            }
        }
        
        public static string INITIALWINDOW_HEADER {
            get {
                return ResourceManager.GetString("INITIALWINDOW_HEADER", resourceCulture);
            }
        }
        
        public static string INITIALWINDOW_NONETWORKDRIVE {
            get {
                return ResourceManager.GetString("INITIALWINDOW_NONETWORKDRIVE", resourceCulture);
            }
        }
        
        public static string INITIALWINDOW_SEARCHFOLDER {
            get {
                return ResourceManager.GetString("INITIALWINDOW_SEARCHFOLDER", resourceCulture);
            }
        }
        
        public static string INSTALLER_AGENTCOULDNTREGISTER {
            get {
                return ResourceManager.GetString("INSTALLER_AGENTCOULDNTREGISTER", resourceCulture);
            }
        }
        
        public static string INSTALLER_AGENTDOWNLOAD {
            get {
                return ResourceManager.GetString("INSTALLER_AGENTDOWNLOAD", resourceCulture);
            }
        }
        
        public static string INSTALLER_AGENTINSTALLING {
            get {
                return ResourceManager.GetString("INSTALLER_AGENTINSTALLING", resourceCulture);
            }
        }
        
        public static string INSTALLER_AGENTREGISTER {
            get {
                return ResourceManager.GetString("INSTALLER_AGENTREGISTER", resourceCulture);
            }
        }
        
        public static string INSTALLER_CDEFAULT {
            get {
                return ResourceManager.GetString("INSTALLER_CDEFAULT", resourceCulture);
            }
        }
        
        public static string INSTALLER_CNAME {
            get {
                return ResourceManager.GetString("INSTALLER_CNAME", resourceCulture);
            }
        }
        
        public static string INSTALLER_CPW {
            get {
                return ResourceManager.GetString("INSTALLER_CPW", resourceCulture);
            }
        }
        
        public static string INSTALLER_CREDENTIALS {
            get {
                return ResourceManager.GetString("INSTALLER_CREDENTIALS", resourceCulture);
            }
        }
        
        public static string INSTALLER_INSTALLEDIMAGE {
            get {
                return ResourceManager.GetString("INSTALLER_INSTALLEDIMAGE", resourceCulture);
            }
        }
        
        public static string INSTALLER_INSTALLEDREGISTER {
            get {
                return ResourceManager.GetString("INSTALLER_INSTALLEDREGISTER", resourceCulture);
            }
        }
        
        public static string INSTALLER_NOPLUGINSFOUND {
            get {
                return ResourceManager.GetString("INSTALLER_NOPLUGINSFOUND", resourceCulture);
            }
        }
        
        public static string INSTALLER_PORTALTRYS {
            get {
                return ResourceManager.GetString("INSTALLER_PORTALTRYS", resourceCulture);
            }
        }
        
        public static string installerConfiguration {
            get {
                return ResourceManager.GetString("installerConfiguration", resourceCulture);
            }
        }
        
        public static string installerCreds {
            get {
                return ResourceManager.GetString("installerCreds", resourceCulture);
            }
        }
        
        public static string installerDefaultEncrypt {
            get {
                return ResourceManager.GetString("installerDefaultEncrypt", resourceCulture);
            }
        }
        
        public static string installerDownload {
            get {
                return ResourceManager.GetString("installerDownload", resourceCulture);
            }
        }
        
        public static string installerLicense1 {
            get {
                return ResourceManager.GetString("installerLicense1", resourceCulture);
            }
        }
        
        public static string installerLicense2 {
            get {
                return ResourceManager.GetString("installerLicense2", resourceCulture);
            }
        }
        
        public static string installerPassword {
            get {
                return ResourceManager.GetString("installerPassword", resourceCulture);
            }
        }
        
        public static string installerUsername {
            get {
                return ResourceManager.GetString("installerUsername", resourceCulture);
            }
        }
        
        public static string INTIALWINDOW_NOSYSTEMDRIVE {
            get {
                return ResourceManager.GetString("INTIALWINDOW_NOSYSTEMDRIVE", resourceCulture);
            }
        }
        
        public static string LICENSE_LICENSE {
            get {
                return ResourceManager.GetString("LICENSE_LICENSE", resourceCulture);
            }
        }
        
        public static string MESSAGE_AGENTDIDNTGETUPDATE {
            get {
                return ResourceManager.GetString("MESSAGE_AGENTDIDNTGETUPDATE", resourceCulture);
            }
        }
        
        public static string MESSAGE_AGENTUNINSTALLING {
            get {
                return ResourceManager.GetString("MESSAGE_AGENTUNINSTALLING", resourceCulture);
            }
        }
        
        public static string MESSAGE_AGENTWASNTINSTALLED {
            get {
                return ResourceManager.GetString("MESSAGE_AGENTWASNTINSTALLED", resourceCulture);
            }
        }
        
        public static string MESSAGE_AGENTWASNTUNINSTALLED {
            get {
                return ResourceManager.GetString("MESSAGE_AGENTWASNTUNINSTALLED", resourceCulture);
            }
        }
        
        public static string MESSAGE_AUTOJOBSELECTEDBUTEMPTY {
            get {
                return ResourceManager.GetString("MESSAGE_AUTOJOBSELECTEDBUTEMPTY", resourceCulture);
            }
        }
        
        public static string MESSAGE_BACKUPJOBSTARTED {
            get {
                return ResourceManager.GetString("MESSAGE_BACKUPJOBSTARTED", resourceCulture);
            }
        }
        
        public static string MESSAGE_CANTUNINSTALLAGENT {
            get {
                return ResourceManager.GetString("MESSAGE_CANTUNINSTALLAGENT", resourceCulture);
            }
        }
        
        public static string MESSAGE_CANTUNINSTALLAGENTUKNOWN {
            get {
                return ResourceManager.GetString("MESSAGE_CANTUNINSTALLAGENTUKNOWN", resourceCulture);
            }
        }
        
        public static string MESSAGE_COULDNOTFINDDIRECTORY {
            get {
                return ResourceManager.GetString("MESSAGE_COULDNOTFINDDIRECTORY", resourceCulture);
            }
        }
        
        public static string MESSAGE_COULDNOTFINDFILE {
            get {
                return ResourceManager.GetString("MESSAGE_COULDNOTFINDFILE", resourceCulture);
            }
        }
        
        public static string MESSAGE_COULDNTGETSERVER {
            get {
                return ResourceManager.GetString("MESSAGE_COULDNTGETSERVER", resourceCulture);
            }
        }
        
        public static string MESSAGE_DIDNTSTARTBACKUP {
            get {
                return ResourceManager.GetString("MESSAGE_DIDNTSTARTBACKUP", resourceCulture);
            }
        }
        
        public static string MESSAGE_DOWNLOADANDUPDATE {
            get {
                return ResourceManager.GetString("MESSAGE_DOWNLOADANDUPDATE", resourceCulture);
            }
        }
        
        public static string MESSAGE_DOYOUWANTTOUNINSTALL {
            get {
                return ResourceManager.GetString("MESSAGE_DOYOUWANTTOUNINSTALL", resourceCulture);
            }
        }
        
        public static string MESSAGE_DOYOUWNTTOUPDATEAGENT {
            get {
                return ResourceManager.GetString("MESSAGE_DOYOUWNTTOUPDATEAGENT", resourceCulture);
            }
        }
        
        public static string MESSAGE_EMAILNOTVALID {
            get {
                return ResourceManager.GetString("MESSAGE_EMAILNOTVALID", resourceCulture);
            }
        }
        
        public static string MESSAGE_ERROR {
            get {
                return ResourceManager.GetString("MESSAGE_ERROR", resourceCulture);
            }
        }
        
        public static string MESSAGE_EXIT0 {
            get {
                return ResourceManager.GetString("MESSAGE_EXIT0", resourceCulture);
            }
        }
        
        public static string MESSAGE_EXIT3010 {
            get {
                return ResourceManager.GetString("MESSAGE_EXIT3010", resourceCulture);
            }
        }
        
        public static string MESSAGE_EXITUNDEFINED {
            get {
                return ResourceManager.GetString("MESSAGE_EXITUNDEFINED", resourceCulture);
            }
        }
        
        public static string MESSAGE_EXITUNINSTALL0 {
            get {
                return ResourceManager.GetString("MESSAGE_EXITUNINSTALL0", resourceCulture);
            }
        }
        
        public static string MESSAGE_EXITUNINSTALLNOT0 {
            get {
                return ResourceManager.GetString("MESSAGE_EXITUNINSTALLNOT0", resourceCulture);
            }
        }
        
        public static string MESSAGE_FAILED {
            get {
                return ResourceManager.GetString("MESSAGE_FAILED", resourceCulture);
            }
        }
        
        public static string MESSAGE_INSTALLAGENTBOX {
            get {
                return ResourceManager.GetString("MESSAGE_INSTALLAGENTBOX", resourceCulture);
            }
        }
        
        public static string MESSAGE_JOBRUNNING {
            get {
                return ResourceManager.GetString("MESSAGE_JOBRUNNING", resourceCulture);
            }
        }
        
        public static string MESSAGE_NEVERRANONTHISSYSTEM {
            get {
                return ResourceManager.GetString("MESSAGE_NEVERRANONTHISSYSTEM", resourceCulture);
            }
        }
        
        public static string MESSAGE_NEWREGTRY {
            get {
                return ResourceManager.GetString("MESSAGE_NEWREGTRY", resourceCulture);
            }
        }
        
        public static string MESSAGE_NOTINSTALLED {
            get {
                return ResourceManager.GetString("MESSAGE_NOTINSTALLED", resourceCulture);
            }
        }
        
        public static string MESSAGE_STARTBACKUP_ {
            get {
                return ResourceManager.GetString("MESSAGE_STARTBACKUP?", resourceCulture);
            }
        }
        
        public static string MESSAGE_SUCESS {
            get {
                return ResourceManager.GetString("MESSAGE_SUCESS", resourceCulture);
            }
        }
        
        public static string MESSAGE_UNINSTALLBLUR {
            get {
                return ResourceManager.GetString("MESSAGE_UNINSTALLBLUR", resourceCulture);
            }
        }
        
        public static string MESSAGE_UNINSTALLINGFAILED {
            get {
                return ResourceManager.GetString("MESSAGE_UNINSTALLINGFAILED", resourceCulture);
            }
        }
        
        public static string MESSAGE_UNINSTALLINGSUCCESFULL {
            get {
                return ResourceManager.GetString("MESSAGE_UNINSTALLINGSUCCESFULL", resourceCulture);
            }
        }
        
        public static string MESSAGE_UPDATEAGENTYESNO {
            get {
                return ResourceManager.GetString("MESSAGE_UPDATEAGENTYESNO", resourceCulture);
            }
        }
        
        public static string MESSAGE_USERNAMEORPWEMPTY {
            get {
                return ResourceManager.GetString("MESSAGE_USERNAMEORPWEMPTY", resourceCulture);
            }
        }
        
        public static string MESSAGEBOX_ATTENTION {
            get {
                return ResourceManager.GetString("MESSAGEBOX_ATTENTION", resourceCulture);
            }
        }
        
        public static string MESSAGEBOX_CLICKANYWHERE {
            get {
                return ResourceManager.GetString("MESSAGEBOX_CLICKANYWHERE", resourceCulture);
            }
        }
        
        public static string NEWREG_NEWREG {
            get {
                return ResourceManager.GetString("NEWREG_NEWREG", resourceCulture);
            }
        }
        
        public static string NEWREG_PLEASEENTERCREDS {
            get {
                return ResourceManager.GetString("NEWREG_PLEASEENTERCREDS", resourceCulture);
            }
        }
        
        public static string NEWREG_REREGISTER {
            get {
                return ResourceManager.GetString("NEWREG_REREGISTER", resourceCulture);
            }
        }
        
        public static string NEWREG_TOPHEADER {
            get {
                return ResourceManager.GetString("NEWREG_TOPHEADER", resourceCulture);
            }
        }
        
        public static string SETTINGS_APPLICATION {
            get {
                return ResourceManager.GetString("SETTINGS_APPLICATION", resourceCulture);
            }
        }
        
        public static string SETTINGS_APPVERSION {
            get {
                return ResourceManager.GetString("SETTINGS_APPVERSION", resourceCulture);
            }
        }
        
        public static string SETTINGS_HEADER {
            get {
                return ResourceManager.GetString("SETTINGS_HEADER", resourceCulture);
            }
        }
        
        public static string SETTINGS_IMPRESSUM {
            get {
                return ResourceManager.GetString("SETTINGS_IMPRESSUM", resourceCulture);
            }
        }
        
        public static string SETTINGS_LANGUAGE {
            get {
                return ResourceManager.GetString("SETTINGS_LANGUAGE", resourceCulture);
            }
        }
        
        public static string SETTINGS_License {
            get {
                return ResourceManager.GetString("SETTINGS_License", resourceCulture);
            }
        }
        
        public static string SETTINGS_LICENSEHEADER {
            get {
                return ResourceManager.GetString("SETTINGS_LICENSEHEADER", resourceCulture);
            }
        }
        
        public static string SETTINGS_LICENSESERVER {
            get {
                return ResourceManager.GetString("SETTINGS_LICENSESERVER", resourceCulture);
            }
        }
        
        public static string SETTINGS_PERSONAL {
            get {
                return ResourceManager.GetString("SETTINGS_PERSONAL", resourceCulture);
            }
        }
        
        public static string SETTINGS_PUBLISHER {
            get {
                return ResourceManager.GetString("SETTINGS_PUBLISHER", resourceCulture);
            }
        }
        
        public static string SETTINGS_PUBLISHER2 {
            get {
                return ResourceManager.GetString("SETTINGS_PUBLISHER2", resourceCulture);
            }
        }
        
        public static string SETTINGS_SAVE {
            get {
                return ResourceManager.GetString("SETTINGS_SAVE", resourceCulture);
            }
        }
        
        public static string SETTINGS_SAVELANGUAGE {
            get {
                return ResourceManager.GetString("SETTINGS_SAVELANGUAGE", resourceCulture);
            }
        }
        
        public static string SETTINGS_THEME {
            get {
                return ResourceManager.GetString("SETTINGS_THEME", resourceCulture);
            }
        }
        
        public static string SETTINGS_THEMEDARK {
            get {
                return ResourceManager.GetString("SETTINGS_THEMEDARK", resourceCulture);
            }
        }
        
        public static string SETTINGS_THEMELIGHT {
            get {
                return ResourceManager.GetString("SETTINGS_THEMELIGHT", resourceCulture);
            }
        }
        
        public static string SETTINGS_TOIMPRINTBUTTON {
            get {
                return ResourceManager.GetString("SETTINGS_TOIMPRINTBUTTON", resourceCulture);
            }
        }
        
        public static string SHUTDOWNWINDOW_ADDANOTHERJOB {
            get {
                return ResourceManager.GetString("SHUTDOWNWINDOW_ADDANOTHERJOB", resourceCulture);
            }
        }
        
        public static string SHUTDOWNWINDOW_ENTERPRESHUTDOWN {
            get {
                return ResourceManager.GetString("SHUTDOWNWINDOW_ENTERPRESHUTDOWN", resourceCulture);
            }
        }
        
        public static string STARTUP_PREPARINGAPP {
            get {
                return ResourceManager.GetString("STARTUP_PREPARINGAPP", resourceCulture);
            }
        }
        
        public static string WIKI_AUTOMATICJOBCONFIG {
            get {
                return ResourceManager.GetString("WIKI_AUTOMATICJOBCONFIG", resourceCulture);
            }
        }
        
        public static string WIKI_NEEDEDPORTS {
            get {
                return ResourceManager.GetString("WIKI_NEEDEDPORTS", resourceCulture);
            }
        }
        
        public static string WIKI_NEWREGISTRATION {
            get {
                return ResourceManager.GetString("WIKI_NEWREGISTRATION", resourceCulture);
            }
        }
    }
}
