using System.Configuration;

namespace DbTools.Common.Properties {
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
		
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		
		public static Settings Default {
			get {
				return defaultInstance;
			}
		}
		
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute(@"Data Source=.\SQLEXPRESS;AttachDbFilename=""C:\Data\SQL Server Databases\SmartPdm.mdf"";Initial Catalog=SmartPdm;Integrated Security=True;Connect Timeout=30;User Instance=False")]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		public string SmartPdmConnectionString {
			get {
				return ((string)(this["SmartPdmConnectionString"]));
			}
		}
	}
}
