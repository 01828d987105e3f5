/*
 * Gives typed access to the program's configuration through ApplicationSettingsBase. A single
 * synchronized instance is shared through Default. Each property reads its value by name from the
 * settings store and falls back to the default given in its attribute; ProgramLanguage is
 * user-scoped and the rest are application-scoped. All properties have only getters, and both
 * attached event handlers are empty.
 */
namespace DriveCheck.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that calls from several threads are serialized.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// User scope lets a per-user stored value replace the default "en".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en")]
        public string ProgramLanguage {
            get {
                // The indexer key must match the property name exactly, or the lookup fails.
                return ((string)(this["ProgramLanguage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllowFreemiumMode {
            get {
                return ((bool)(this["AllowFreemiumMode"]));
            }
        }
        
        /// <summary>
        /// Threshold that TipControl compares against the boot-cluster fragmentation rate; with the
        /// default 10, a rate above 10 calls for action.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double fragmentationRate2Recommendation {
            get {
                return ((double)(this["fragmentationRate2Recommendation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("JetDrive")]
        public string recommendedAntivirus {
            get {
                return ((string)(this["recommendedAntivirus"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Purgatio")]
        public string recommendedDefrag {
            get {
                return ((string)(this["recommendedDefrag"]));
            }
        }
        
        public Settings() {
            // Both events are wired up, but their handlers do nothing.
            this.SettingChanging += this.SettingChangingEventHandler;
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
