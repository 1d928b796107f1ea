using System.CodeDom.Compiler;
using System.ComponentModel;

namespace IpToLocation.com.beldanex.www.Code
{
	[GeneratedCode("System.Web.Services", "4.0.30319.1")]
	public delegate void RecordNewUserMusicCompletedEventHandler(object sender, AsyncCompletedEventArgs e);
}
