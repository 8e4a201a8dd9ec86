namespace Avo.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string DefaultFile {
            get {
                return ((string)(this["DefaultFile"]));
            }
            set {
                this["DefaultFile"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.GridLength WidthWatch {
            get {
                return ((global::System.Windows.GridLength)(this["WidthWatch"]));
            }
            set {
                this["WidthWatch"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.GridLength WidthProgress {
            get {
                return ((global::System.Windows.GridLength)(this["WidthProgress"]));
            }
            set {
                this["WidthProgress"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("*")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Windows.GridLength WidthComplete {
            get {
                return ((global::System.Windows.GridLength)(this["WidthComplete"]));
            }
            set {
                this["WidthComplete"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool InstantSearch {
            get {
                return ((bool)(this["InstantSearch"]));
            }
            set {
                this["InstantSearch"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool AdvancedAnime {
            get {
                return ((bool)(this["AdvancedAnime"]));
            }
            set {
                this["AdvancedAnime"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool AutoUpgrade {
            get {
                return ((bool)(this["AutoUpgrade"]));
            }
            set {
                this["AutoUpgrade"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool PromptUpgrade {
            get {
                return ((bool)(this["PromptUpgrade"]));
            }
            set {
                this["PromptUpgrade"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool SaveWidths {
            get {
                return ((bool)(this["SaveWidths"]));
            }
            set {
                this["SaveWidths"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("To Be Watched")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string WatchName {
            get {
                return ((string)(this["WatchName"]));
            }
            set {
                this["WatchName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("In Progress")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ProgressName {
            get {
                return ((string)(this["ProgressName"]));
            }
            set {
                this["ProgressName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Completed")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string CompletedName {
            get {
                return ((string)(this["CompletedName"]));
            }
            set {
                this["CompletedName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("525")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ProgramWidth {
            get {
                return ((int)(this["ProgramWidth"]));
            }
            set {
                this["ProgramWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("350")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ProgramHeight {
            get {
                return ((int)(this["ProgramHeight"]));
            }
            set {
                this["ProgramHeight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool AutoLoad {
            get {
                return ((bool)(this["AutoLoad"]));
            }
            set {
                this["AutoLoad"] = value;
            }
        }
    }
}
