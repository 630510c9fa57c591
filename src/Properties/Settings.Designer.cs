namespace Jalrator.Tools.Properties {
    /// <summary>
    ///   Strongly-typed application settings class (see the Settings
    ///   Designer to add, remove or rename settings; select the "Settings.settings" file
    ///   in Solution Explorer for the Settings Designer to be displayed).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.6.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
