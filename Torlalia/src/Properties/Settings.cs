using System.Configuration;
using System.Diagnostics;

namespace Torlalia.Properties 
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase 
    {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default 
        {
            get 
            {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int tunit 
        {
            get 
            {
                return ((int)(this["tunit"]));
            }
            set 
            {
                this["tunit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int punit 
        {
            get 
            {
                return ((int)(this["punit"]));
            }
            set 
            {
                this["punit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int lunit 
        {
            get 
            {
                return ((int)(this["lunit"]));
            }
            set 
            {
                this["lunit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int eunit 
        {
            get 
            {
                return ((int)(this["eunit"]));
            }
            set 
            {
                this["eunit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int vunit 
        {
            get 
            {
                return ((int)(this["vunit"]));
            }
            set 
            {
                this["vunit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int hunit 
        {
            get 
            {
                return ((int)(this["hunit"]));
            }
            set 
            {
                this["hunit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int sunit 
        {
            get 
            {
                return ((int)(this["sunit"]));
            }
            set 
            {
                this["sunit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int munit 
        {
            get 
            {
                return ((int)(this["munit"]));
            }
            set 
            {
                this["munit"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllowPgmSel 
        {
            get 
            {
                return ((bool)(this["AllowPgmSel"]));
            }
            set 
            {
                this["AllowPgmSel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int TEVconn 
        {
            get 
            {
                return ((int)(this["TEVconn"]));
            }
            set 
            {
                this["TEVconn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int TEVapp 
        {
            get 
            {
                return ((int)(this["TEVapp"]));
            }
            set 
            {
                this["TEVapp"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int TEVfeatures 
        {
            get 
            {
                return ((int)(this["TEVfeatures"]));
            }
            set 
            {
                this["TEVfeatures"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TEVrefn 
        {
            get 
            {
                return ((int)(this["TEVrefn"]));
            }
            set 
            {
                this["TEVrefn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseNIST 
        {
            get 
            {
                return ((bool)(this["UseNIST"]));
            }
            set 
            {
                this["UseNIST"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public double dload 
        {
            get 
            {
                return ((double)(this["dload"]));
            }
            set 
            {
                this["dload"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool eprflag 
        {
            get 
            {
                return ((bool)(this["eprflag"]));
            }
            set 
            {
                this["eprflag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool hussflag 
        {
            get 
            {
                return ((bool)(this["hussflag"]));
            }
            set 
            {
                this["hussflag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool intlflag 
        {
            get 
            {
                return ((bool)(this["intlflag"]));
            }
            set 
            {
                this["intlflag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>Warning!  The operating conditions that have been entered, for this </string>\r\n  <string>selection, have resulted in a rating that is an extrapolation, &lt;H&gt; for </string>\r\n  <string>high, or &lt;L&gt; for Low, outside of the acceptable range for the </string>\r\n  <string>performance rating.  The system application may not perform </string>\r\n  <string>properly at the proposed conditions.  Use Caution, as you are </string>\r\n  <string>solely responsible for the results and the application of the results.</string>\r\n  <string>Please refer to the End User License Agreement.</string>\r\n</ArrayOfString>")]
        public System.Collections.Specialized.StringCollection ERR_HILOW_TEXT 
        {
            get 
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["ERR_HILOW_TEXT"]));
            }
        }
    }
}
