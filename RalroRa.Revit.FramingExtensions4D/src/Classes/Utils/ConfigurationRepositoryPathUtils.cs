/*
 * Resolves, creates and deletes the folders where the framing tools keep settings and
 * configuration files, and shows a dialog that lets the user pick a repository location. Which
 * root folder is used depends on GLOBAL_PARAMETERS.IsTruss. The truss branch works under the
 * application-data tool folder. The other branch reads a stored path and falls back to the fixed
 * common folder, saving that fallback. Every configuration-subfolder getter builds on
 * GetPathToCommonToolFolder, which passes straight through to GetFramingToolsMainToolFolder.
 */
using System;
using System.IO;
using RalroRa.CommonControls.Services;
using Ac.Mui;
using RalroRa.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using RalroRa.Utilities;
using Environment = System.Environment;
using RalroRa.Utilities.AppDomainUtils;

namespace RalroRa.Revit.FramingExtensions4D.Classes.Utils;

public static class ConfigurationRepositoryPathUtils
{
    /// <summary>
    /// Builds a settings provider for the repository directory and returns true only if loading it
    /// yields at least one config.
    /// </summary>
    public static bool CreateDefaultConfigurationFilesLocationUserSettingsPathXml(string configDirectoryPath = null)
    {
        // A null argument falls back to the app-domain setting, or to an empty string when that
        // key has no value.
        configDirectoryPath = configDirectoryPath
                              ?? ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE3.SpecialFolderForUserSpecificFiles", "");
        var initialPersonalPath = GetPathToCommonToolFolderNotChanging();
        return new ConfigurePathsShower().SetRepositoryDirectory(configDirectoryPath)
            .SetInitialPersonalPath(initialPersonalPath)
            .CreateDockSettingsProvider()
            .Load()
            .Configs
            .Count > 0;
    }

    /// <summary>
    /// Returns the dialog result unchanged, and only acts further on a confirmed dialog.
    /// </summary>
    public static bool ConfigurePath(string formTitle, string formSubtitle = null, string configDirectoryPath = null)
    {
        configDirectoryPath = configDirectoryPath
                              ?? ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE3.SpecialFolderForUserSpecificFiles", "");
        var initialPersonalPath = GetPathToCommonToolFolderNotChanging();

        var result = new ConfigurePathsShower().SetTitle(formTitle)
            .SetMainOuterGroupBoxHeader(formSubtitle ?? Localization.GetString("labelSelectWhereToStoreFramingConfigFiles"))
            .SetRepositoryDirectory(configDirectoryPath)
            .SetInitialPersonalPath(initialPersonalPath)
            .ShowDialog();

        if (result)
        {
            var toolSettings = ConfigurePathsController.Create()
                .SetDirectoryPath(configDirectoryPath)
                .GetActiveLocation();
            // If the active location does not exist, the window setting keeps its previous value.
            // For an active location D:\Repo, the stored value is D:\Repo\Tool Settings.
            if (InputOutputUtilities.DirectoryExists(toolSettings))
            {
                var toolSettingsWindowsPath = Path.Combine(toolSettings, "Tool Settings");
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE3.SpecialFolderForUserSpecificFiles.Window", toolSettingsWindowsPath);
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the fixed default folder and ignores any location the user stored. The folder is
    /// created if it is missing.
    /// </summary>
    public static string GetPathToCommonToolFolderNotChanging()
    {
        string directory;
        if (GLOBAL_PARAMETERS.IsTruss)
        {
            directory = RalroRa.Utilities.AppDomainUtils.ApplicationData
                .GetApplicationDataAndToolFolder();
        }
        else
        {
            // The non-truss path is the CommonSettingFolderName folder inside the tool-name folder
            // under the roaming AppData folder.
            var toolNameFolderPath = RalroRa.Utilities.AppDomainUtils.ApplicationData.GetFolderNameInFolder(
              RalroRa.Utilities.AppDomainUtils.ApplicationData.GetToolNameFolderName(),
              Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
              RalroRa.Utilities.AppDomainUtils.ApplicationData.FileExistsAction.None);
            directory = RalroRa.Utilities.AppDomainUtils.ApplicationData.GetFolderNameInFolder(
                GLOBAL_STATE.CommonSettingFolderName,
                toolNameFolderPath,
                RalroRa.Utilities.AppDomainUtils.ApplicationData.FileExistsAction.None);
        }
        // Any exception from creating the folder reaches the caller.
        if (!Directory.Exists(directory))
        {
            Directory.CreateDirectory(directory);
        }
        return directory;
    }

    public static string GetFramingToolsMainToolFolder()
    {
        if (GLOBAL_PARAMETERS.IsTruss)
        {
            string pathSettings = GetPathToCommonToolFolderNotChanging();

            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                pathSettings = Path.Combine(pathSettings, ConfigAppDomain.GetValue("ApplicationData_SubProductE3CLT", ""));
            }
            return pathSettings;
        }

        // When no path is stored yet, it is seeded with the fixed folder and persisted, so later
        // calls return the same value.
        var pathConfig = FramingConfigurationPathConfigUtils.GetPathSettingsOld();
        var path = pathConfig.GetPath();
        if (path == null)
        {
            path = GetPathToCommonToolFolderNotChanging();
            FramingConfigurationPathConfigUtils.SetPath(pathConfig, path);
        }

        // In this case the result is replaced by GetPathSettings rather than the path read above,
        // and the sub-product folder name is appended.
        if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
        {
            path = FramingConfigurationPathConfigUtils.GetPathSettings();
            path = Path.Combine(path, ConfigAppDomain.GetValue("ApplicationData_SubProductE3CLT", ""));
        }

        return path;
    }

    public static string GetPathToFramingConfigurations()
    {
        // CONF_PREFIX becomes the last path segment.
        return Path.Combine(GetPathToFramingConfigurationsMainFolder(), GLOBAL_PARAMETERS.CONF_PREFIX);
    }

    private static string GetPathToFramingConfigurationsMainFolder()
    {
        return Path.Combine(GetPathToCommonToolFolder(), "Framing Configurations");
    }

    public static string GetPathToShopDrawingConfigurationsMainFolder()
    {
        // The folder name appears twice, so the files sit one level below the top Shop Drawing
        // Configurations folder.
        return Path.Combine(GetPathToCommonToolFolder(), "Shop Drawing Configurations", "Shop Drawing Configurations", GLOBAL_PARAMETERS.CONF_PREFIX);
    }

    public static string GetPathToFrameDimensioningConfigurationsMainFolder()
    {
        return Path.Combine(GetPathToCommonToolFolder(), "Shop Drawing Configurations", "Dimensioning Configurations", GLOBAL_PARAMETERS.CONF_PREFIX);
    }

    public static string GetOrCreatePathToSelectionFiltersConfigurations()
    {
        string directory = Path.Combine(GetPathToCommonToolFolder(),
            "Selection Filters Configurations");
        try
        {
            Directory.CreateDirectory(directory);
        }
        catch (Exception)
        {
            // On failure callers receive an empty string rather than an exception, so they must
            // check for it.
            directory = string.Empty;
        }
        return directory;
    }

    public static string GetPathToCommonToolFolder()
    {
        return GetFramingToolsMainToolFolder();
    }

    public static void DeleteDefaultFramingConfigurationsFolder()
    {
        try
        {
            // Recursively deletes the fixed default folder, not a user-chosen location. Errors,
            // including a missing folder, are discarded.
            Directory.Delete(GetPathToCommonToolFolderNotChanging(), true);
        }
        catch
        {
            // intentionally left empty.
        }
    }
}
