using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace IpToLocation.com.beldanex.www.Code
{
	[DebuggerStepThrough]
	[GeneratedCode("System.Web.Services", "4.0.30319.1")]
	[WebServiceBinding(Name = "WebService1Soap", Namespace = "http://beldanex.com/webservices/")]
	public class WebService1 : SoapHttpClientProtocol
	{
		private SendOrPostCallback HelloWorldOperationCompleted;

		private SendOrPostCallback GetIpOperationCompleted;

		private SendOrPostCallback GetCountryNameOperationCompleted;

		private SendOrPostCallback GetCountryCodeOperationCompleted;

		private SendOrPostCallback RecordNewUserOperationCompleted;

		private SendOrPostCallback RecordNewUserMusicOperationCompleted;

		private bool useDefaultCredentialsSetExplicitly;

		public new string Url
		{
			get
			{
				return base.Url;
			}
			set
			{
				if (IsLocalFileSystemWebService(base.Url) && !useDefaultCredentialsSetExplicitly && !IsLocalFileSystemWebService(value))
				{
					base.UseDefaultCredentials = false;
				}
				base.Url = value;
			}
		}

		public new bool UseDefaultCredentials
		{
			get
			{
				return base.UseDefaultCredentials;
			}
			set
			{
				base.UseDefaultCredentials = value;
				useDefaultCredentialsSetExplicitly = true;
			}
		}

		public event HelloWorldCompletedEventHandler HelloWorldCompleted;

		public event GetIpCompletedEventHandler GetIpCompleted;

		public event GetCountryNameCompletedEventHandler GetCountryNameCompleted;

		public event GetCountryCodeCompletedEventHandler GetCountryCodeCompleted;

		public event RecordNewUserCompletedEventHandler RecordNewUserCompleted;

		public event RecordNewUserMusicCompletedEventHandler RecordNewUserMusicCompleted;

		public WebService1()
		{
			base.Url = Properties.Settings.Default.IpToLocation_com_beldanex_www_Code_WebService1;
			if (IsLocalFileSystemWebService(base.Url))
			{
				base.UseDefaultCredentials = true;
				useDefaultCredentialsSetExplicitly = false;
			}
			else
			{
				useDefaultCredentialsSetExplicitly = true;
			}
		}

		[SoapDocumentMethod("http://beldanex.com/webservices/HelloWorld", RequestNamespace = "http://beldanex.com/webservices/", ResponseNamespace = "http://beldanex.com/webservices/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string HelloWorld()
		{
			object[] results = Invoke("HelloWorld", new object[0]);
			return (string)results[0];
		}

		public void HelloWorldAsync()
		{
			HelloWorldAsync(null);
		}

		public void HelloWorldAsync(object userState)
		{
			if (HelloWorldOperationCompleted == null)
			{
				HelloWorldOperationCompleted = OnHelloWorldOperationCompleted;
			}
			InvokeAsync("HelloWorld", new object[0], HelloWorldOperationCompleted, userState);
		}

		private void OnHelloWorldOperationCompleted(object arg)
		{
			if (HelloWorldCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://beldanex.com/webservices/GetIp", RequestNamespace = "http://beldanex.com/webservices/", ResponseNamespace = "http://beldanex.com/webservices/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string GetIp()
		{
			object[] results = Invoke("GetIp", new object[0]);
			return (string)results[0];
		}

		public void GetIpAsync()
		{
			GetIpAsync(null);
		}

		public void GetIpAsync(object userState)
		{
			if (GetIpOperationCompleted == null)
			{
				GetIpOperationCompleted = OnGetIpOperationCompleted;
			}
			InvokeAsync("GetIp", new object[0], GetIpOperationCompleted, userState);
		}

		private void OnGetIpOperationCompleted(object arg)
		{
			if (GetIpCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				GetIpCompleted(this, new GetIpCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://beldanex.com/webservices/GetCountryName", RequestNamespace = "http://beldanex.com/webservices/", ResponseNamespace = "http://beldanex.com/webservices/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string GetCountryName()
		{
			object[] results = Invoke("GetCountryName", new object[0]);
			return (string)results[0];
		}

		public void GetCountryNameAsync()
		{
			GetCountryNameAsync(null);
		}

		public void GetCountryNameAsync(object userState)
		{
			if (GetCountryNameOperationCompleted == null)
			{
				GetCountryNameOperationCompleted = OnGetCountryNameOperationCompleted;
			}
			InvokeAsync("GetCountryName", new object[0], GetCountryNameOperationCompleted, userState);
		}

		private void OnGetCountryNameOperationCompleted(object arg)
		{
			if (GetCountryNameCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				GetCountryNameCompleted(this, new GetCountryNameCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://beldanex.com/webservices/GetCountryCode", RequestNamespace = "http://beldanex.com/webservices/", ResponseNamespace = "http://beldanex.com/webservices/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string GetCountryCode()
		{
			object[] results = Invoke("GetCountryCode", new object[0]);
			return (string)results[0];
		}

		public void GetCountryCodeAsync()
		{
			GetCountryCodeAsync(null);
		}

		public void GetCountryCodeAsync(object userState)
		{
			if (GetCountryCodeOperationCompleted == null)
			{
				GetCountryCodeOperationCompleted = OnGetCountryCodeOperationCompleted;
			}
			InvokeAsync("GetCountryCode", new object[0], GetCountryCodeOperationCompleted, userState);
		}

		private void OnGetCountryCodeOperationCompleted(object arg)
		{
			if (GetCountryCodeCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				GetCountryCodeCompleted(this, new GetCountryCodeCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://beldanex.com/webservices/RecordNewUser", RequestNamespace = "http://beldanex.com/webservices/", ResponseNamespace = "http://beldanex.com/webservices/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public void RecordNewUser(string sMac)
		{
			Invoke("RecordNewUser", new object[] { sMac });
		}

		public void RecordNewUserAsync(string sMac)
		{
			RecordNewUserAsync(sMac, null);
		}

		public void RecordNewUserAsync(string sMac, object userState)
		{
			if (RecordNewUserOperationCompleted == null)
			{
				RecordNewUserOperationCompleted = OnRecordNewUserOperationCompleted;
			}
			InvokeAsync("RecordNewUser", new object[] { sMac }, RecordNewUserOperationCompleted, userState);
		}

		private void OnRecordNewUserOperationCompleted(object arg)
		{
			if (RecordNewUserCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				RecordNewUserCompleted(this, new AsyncCompletedEventArgs(invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		[SoapDocumentMethod("http://beldanex.com/webservices/RecordNewUserMusic", RequestNamespace = "http://beldanex.com/webservices/", ResponseNamespace = "http://beldanex.com/webservices/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public void RecordNewUserMusic(string sMac)
		{
			Invoke("RecordNewUserMusic", new object[] { sMac });
		}

		public void RecordNewUserMusicAsync(string sMac)
		{
			RecordNewUserMusicAsync(sMac, null);
		}

		public void RecordNewUserMusicAsync(string sMac, object userState)
		{
			if (RecordNewUserMusicOperationCompleted == null)
			{
				RecordNewUserMusicOperationCompleted = OnRecordNewUserMusicOperationCompleted;
			}
			InvokeAsync("RecordNewUserMusic", new object[] { sMac }, RecordNewUserMusicOperationCompleted, userState);
		}

		private void OnRecordNewUserMusicOperationCompleted(object arg)
		{
			if (RecordNewUserMusicCompleted != null)
			{
				InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
				RecordNewUserMusicCompleted(this, new AsyncCompletedEventArgs(invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
			}
		}

		public new void CancelAsync(object userState)
		{
			base.CancelAsync(userState);
		}

		private bool IsLocalFileSystemWebService(string url)
		{
			if (url == null || url == string.Empty)
			{
				return false;
			}
			Uri uri = new Uri(url);
			if (uri.Port >= 1024 && string.Compare(uri.Host, "localHost", StringComparison.OrdinalIgnoreCase) == 0)
			{
				return true;
			}
			return false;
		}
	}
}
