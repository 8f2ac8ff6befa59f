#region Using Directives

using System;
using System.Xml.Serialization;
using LanlaNex.Platform.Diagnostics;
using LanlaNex.Platform.Storage;

#endregion

namespace LanlaNex.Platform.Configuration {
  /// <summary>
  /// Serialization attributes name this type and its namespace for XML serialization.
  /// </summary>
  [XmlType("ConfigurationManager", Namespace = "urn:www.lanlanex.com/Platform/Configuration/ConfigurationManager/1.0")]
  [XmlRoot("ConfigurationManager", Namespace = "urn:www.lanlanex.com/Platform/Configuration/ConfigurationManager/1.0", IsNullable = false)]

  public class ConfigurationManager : IConfigurationManager {
    public ConfigurationManager() {
    }

    #region IConfigurationManager Members
    /// <summary>
    /// Load configuration of type Application Settings
    /// </summary>
    /// <returns>ConfigurationData object</returns>
    public ConfigurationData AppSettingsLoad() {

      // A factory result that is not an IConfigurationService becomes null and the next line
      // throws a null reference exception.
      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      return new ConfigurationData(configService.ApplicationSettings().Load());
    }

    /// <summary>
    /// Load configuration of type System Settings
    /// </summary>
    /// <returns>ConfigurationData object</returns>
    public ConfigurationData SysSettingsLoad() {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      return new ConfigurationData(configService.SystemSettings().Load());
    }

    /// <summary>
    /// Load configuration of type System Settings with filter
    /// </summary>
    /// <param name="request">SystemSettingsFilter enum</param>
    /// <returns>ConfigurationData object</returns>
    public ConfigurationData SysSettingsLoadWithFilter(SystemSettingsFilter request) {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      // Only the filter value is passed on, so a null request throws before the service is called.
      return new ConfigurationData(configService.SystemSettings().Load(request.Filter));
    }

    /// <summary>
    /// Load configuration of type User Settings
    /// </summary>
    /// <returns>ConfigurationData object</returns>
    public ConfigurationData UsrSettingsLoad() {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      return new ConfigurationData(configService.UserSettings().Load());
    }

    /// <summary>
    /// Load configuration of type User Settings with filter
    /// </summary>
    /// <param name="request">UserSettingsFilter enum</param>
    /// <returns>ConfigurationData object</returns>
    public ConfigurationData UsrSettingsLoadWithFilter(UserSettingsFilter request) {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      return new ConfigurationData(configService.UserSettings().Load(request.Filter));
    }

    /// <summary>
    /// Store configuration of type Application Settings
    /// </summary>
    /// <param name="data">ConfigurationData object to be stored</param>
    public void AppSettingsStore(ConfigurationData data) {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      // A null data argument throws before anything is stored.
      configService.ApplicationSettings().Store(data.Configuration);
    }

    /// <summary>
    /// Store configuration of type System Settings
    /// </summary>
    /// <param name="data">ConfigurationData object</param>
    public void SysSettingsStore(ConfigurationData data) {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      configService.SystemSettings().Store(data.Configuration);
    }

    /// <summary>
    /// Store configuration of type System Settings
    /// </summary>
    /// <param name="data">ConfigurationData object to be stored</param>
    /// <param name="modeType">Mode Type - Check or overriding concurrency</param>
    /// <returns>ConcurrentUpdateListResult object with any exception if occured</returns>
    public ConcurrentUpdateListResult SysSettingsStoreWithConcurrency(ConfigurationData data, ConcurrencyModeType modeType) {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      // Concurrency conflicts come back in the result rather than as exceptions, depending on
      // modeType.
      return configService.SystemSettings().Store(data.Configuration, modeType);
    }

    /// <summary>
    /// Store configuration of type User Settings
    /// </summary>
    /// <param name="data">ConfigurationData object</param>
    /// <param name="modeType">Mode Type - Check or overriding concurrency</param>
    /// <returns>ConcurrentUpdateListResult object with any exception if occures</returns>
    public ConcurrentUpdateListResult UsrSettingsStoreWithConcurrency(ConfigurationData data, ConcurrencyModeType modeType) {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      return configService.UserSettings().Store(data.Configuration, modeType);
    }

    /// <summary>
    /// Store configuration of typr Application Settings
    /// </summary>
    /// <param name="data">ConfigurationData object</param>
    /// <param name="modeType">Mode Type - Check or overriding concurrency</param>
    /// <returns>ConcurrentUpdateListResult object with any exception if occurs</returns>
    public ConcurrentUpdateListResult AppSettingsStoreWithConcurrency(ConfigurationData data, ConcurrencyModeType modeType) {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      return configService.ApplicationSettings().Store(data.Configuration, modeType);
    }

    /// <summary>
    /// Store configuration of type User settings
    /// </summary>
    /// <param name="data">ConfigurationData object to be stored</param>
    public void UsrSettingsStore(ConfigurationData data) {

      IConfigurationService configService = ClassFactory.CreateInstance(Platform.Application.Name, "ConfigurationService") as IConfigurationService;
      configService.UserSettings().Store(data.Configuration);
    }
    #endregion
  }
}
