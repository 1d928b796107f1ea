using System.CodeDom.Compiler;

namespace IpToLocation.com.beldanex.www.Code
{
	[GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public delegate void GetIpCompletedEventHandler(object sender, GetIpCompletedEventArgs e);
}
