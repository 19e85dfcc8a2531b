/*
 * Checks the domain models and translations. A job's initial-backup text and FTP flag follow its
 * checked state, and disk usage is a percentage of the total that reads 100% while the total is
 * missing. The vault name is the network address up to its first dot, and translated texts follow
 * the UI culture, so tests set CurrentUICulture themselves.
 */
using System.Globalization;
using welviBex.Backup.BackupAssistant.Domain.Models;
using welviBex.Backup.BackupAssistant.SettingsLibary.Properties.Language;
using Xunit;

namespace welviBex.Backup.BackupAssistant.Tests;

public class DomainTests
{
    [Fact]
    public void CheckingAJobMarksItForTheInitialBackupAndUncheckingClearsItAndTheFtpUpload()
    {
        // The German text is expected only under the de-DE UI culture of the running thread.
        CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
        var job = new Job();

        job.IsChecked = true;
        job.IsFtpUploadChecked = true;
        Assert.Equal("Zur Erstsicherung hinzugefügt", job.AddedToInitial);
        Assert.True(job.IsFtpUploadChecked);

        job.IsChecked = false;
        Assert.Equal(string.Empty, job.AddedToInitial);
        job.IsChecked = true;
        // Unchecking cleared the FTP flag, so checking again leaves it false.
        Assert.False(job.IsFtpUploadChecked);
    }

    [Fact]
    public void FtpUploadReadsFalseWhileTheJobIsUnchecked()
    {
        var job = new Job { IsFtpUploadChecked = true };

        Assert.False(job.IsFtpUploadChecked);
    }

    [Fact]
    public void DiskUsageIsAPercentageAndFullWhileAFigureIsMissing()
    {
        var job = new Job { UsedDiskSpaceOfBackupDrive = 50 };
        // With no total the usage reads 100%; with a total of 200, 50 used gives 50/200 = 25%.
        Assert.Equal("100%", job.DiskSpaceUsageOfBackupDrive);

        job.TotalDiskSpaceOfBackupDrive = 200;
        Assert.Equal("25%", job.DiskSpaceUsageOfBackupDrive);
    }

    [Theory]
    [InlineData("vault7.storage.example", "vault7")]
    [InlineData("vault7", "vault7")]
    [InlineData(null, null)]
    public void VaultNameIsTheNetAddressUpToItsFirstDot(string? netAddress, string? vaultName)
    {
        Assert.Equal(vaultName, new Server { NetAddress = netAddress }.VaultName);
    }

    [Theory]
    [InlineData("de-DE", "Agent {0} installiert")]
    [InlineData("en-US", "Agent {0} installed")]
    public void TranslationsFollowTheUiCulture(string culture, string text)
    {
        CultureInfo.CurrentUICulture = new CultureInfo(culture);

        Assert.Equal(text, Translations.HOME_AGENTINSTALLEDCONTENT);
    }
}
