using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace IpToLocation.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

		public static Settings Default => defaultInstance;

		[DebuggerNonUserCode]
		[DefaultSettingValue("http://www.beldanex.com/WebService1.asmx")]
		[SpecialSetting(SpecialSetting.WebServiceUrl)]
		[ApplicationScopedSetting]
		public string IpToLocation_com_beldanex_www_Code_WebService1 => (string)this["IpToLocation_com_beldanex_www_Code_WebService1"];
	}
}
