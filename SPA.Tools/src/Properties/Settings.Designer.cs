namespace SPA.Tools.Properties {
    
    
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
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection TraceToolMRU {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["TraceToolMRU"]));
            }
            set {
                this["TraceToolMRU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection CircularMRU
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["CircularMRU"]));
            }
            set
            {
                this["CircularMRU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection DCMAMRU {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["DCMAMRU"]));
            }
            set {
                this["DCMAMRU"] = value;
            }
        }



        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection CompareMRU1 {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["CompareMRU1"]));
            }
            set {
                this["CompareMRU1"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection CompareMRU2 {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["CompareMRU2"]));
            }
            set {
                this["CompareMRU2"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection LongestPathMRU {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["LongestPathMRU"]));
            }
            set {
                this["LongestPathMRU"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::SPA.Tools.ProjectHistoryList CompareHistory1 {
            get {
                return ((global::SPA.Tools.ProjectHistoryList)(this["CompareHistory1"]));
            }
            set {
                this["CompareHistory1"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::SPA.Tools.ProjectHistoryList CompareHistory2 {
            get {
                return ((global::SPA.Tools.ProjectHistoryList)(this["CompareHistory2"]));
            }
            set {
                this["CompareHistory2"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::SPA.Tools.ProjectHistoryList DCMAHistory {
            get {
                return ((global::SPA.Tools.ProjectHistoryList)(this["DCMAHistory"]));
            }
            set {
                this["DCMAHistory"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::SPA.Tools.ProjectHistoryList LongestPathHistory {
            get {
                return ((global::SPA.Tools.ProjectHistoryList)(this["LongestPathHistory"]));
            }
            set {
                this["LongestPathHistory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::SPA.Tools.ProjectHistoryList CircularHistory {
            get {
                return ((global::SPA.Tools.ProjectHistoryList)(this["CircularHistory"]));
            }
            set {
                this["CircularHistory"] = value;
            }
        }



        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DCMAAutoCalcCPLI {
            get {
                return ((bool)(this["DCMAAutoCalcCPLI"]));
            }
            set {
                this["DCMAAutoCalcCPLI"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreConstraints {
            get {
                return ((bool)(this["IgnoreConstraints"]));
            }
            set {
                this["IgnoreConstraints"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("820, 600")]
        public global::System.Drawing.Size DCMA_WinSize {
            get {
                return ((global::System.Drawing.Size)(this["DCMA_WinSize"]));
            }
            set {
                this["DCMA_WinSize"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("550, 280")]
        public global::System.Drawing.Point DMCA_WinPosition {
            get {
                return ((global::System.Drawing.Point)(this["DMCA_WinPosition"]));
            }
            set {
                this["DMCA_WinPosition"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DCMA_WinMaximized {
            get {
                return ((bool)(this["DCMA_WinMaximized"]));
            }
            set {
                this["DCMA_WinMaximized"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("750, 640")]
        public global::System.Drawing.Size LongestPath_WinSize {
            get {
                return ((global::System.Drawing.Size)(this["LongestPath_WinSize"]));
            }
            set {
                this["LongestPath_WinSize"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("585, 260")]
        public global::System.Drawing.Point LongestPath_WinPosition {
            get {
                return ((global::System.Drawing.Point)(this["LongestPath_WinPosition"]));
            }
            set {
                this["LongestPath_WinPosition"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LongestPath_WinMaximized {
            get {
                return ((bool)(this["LongestPath_WinMaximized"]));
            }
            set {
                this["LongestPath_WinMaximized"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500, 500")]
        public global::System.Drawing.Size Circular_WinSize {
            get {
                return ((global::System.Drawing.Size)(this["Circular_WinSize"]));
            }
            set {
                this["Circular_WinSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("710, 330")]
        public global::System.Drawing.Point Circular_WinPosition
        {
            get {
                return ((global::System.Drawing.Point)(this["Circular_WinPosition"]));
            }
            set {
                this["Circular_WinPosition"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Circular_WinMaximized {
            get {
                return ((bool)(this["Circular_WinMaximized"]));
            }
            set {
                this["Circular_WinMaximized"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("820, 600")]
        public global::System.Drawing.Size ScheduleCompare_WinSize {
            get {
                return ((global::System.Drawing.Size)(this["ScheduleCompare_WinSize"]));
            }
            set {
                this["ScheduleCompare_WinSize"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("511, 123")]
        public global::System.Drawing.Point ScheduleCompare_WinPosition {
            get {
                return ((global::System.Drawing.Point)(this["ScheduleCompare_WinPosition"]));
            }
            set {
                this["ScheduleCompare_WinPosition"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ScheduleCompare_WinMaximized {
            get {
                return ((bool)(this["ScheduleCompare_WinMaximized"]));
            }
            set {
                this["ScheduleCompare_WinMaximized"] = value;
            }
        }
    }
}
