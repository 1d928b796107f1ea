using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using IpToLocation.com.beldanex.www.Code;
using Xunit;

namespace IpToLocation.Tests
{
	// Starts the stand-in from stubs/ on a free localhost port, with a range table and a records file of its own.
	public class StandIn : IDisposable
	{
		/// <summary>
		/// A fresh random directory under the temp path for each fixture; it holds both CSV files
		/// and the copies made by TheCallersConfigSetsTheAddress.
		/// </summary>
		public readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		public readonly string Url;
		public readonly string Records;

		public StandIn()
		{
			string countries = Path.Combine(Folder, "countries.csv");
			File.WriteAllText(countries, "10.0.0.0,10.255.255.255,EL,Elsewhere\n127.0.0.0,127.255.255.255,TL,Testland\n::1,::1,TL,Testland\n");
			Records = Path.Combine(Folder, "users.csv");
			int port = WebService1Tests.ClosedPort();
			Url = "http://localhost:" + port + "/WebService1.asmx";
			// The stub's Main loops forever, so it runs on a background thread, which does not
			// keep the test process alive.
			new Thread(() => Stub.Program.Main(new[] { "http://localhost:" + port + "/", countries, Records })) { IsBackground = true }.Start();
			// Tries to connect up to 100 times, 100 ms apart (about 10 seconds). If no attempt
			// succeeds, the constructor still returns and the tests fail on their own calls.
			for (int tries = 0; tries < 100; tries++)
			{
				try
				{
					new TcpClient("localhost", port).Close();
					return;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
		}

		public void Dispose()
		{
			Directory.Delete(Folder, true);
		}
	}

	public class WebService1Tests : IClassFixture<StandIn>
	{
		/// <summary>
		/// A .invalid host never resolves; tests only assign it to Url and never call it.
		/// </summary>
		private const string OtherHost = "http://example.invalid/WebService1.asmx";

		private readonly StandIn standIn;

		public WebService1Tests(StandIn standIn)
		{
			this.standIn = standIn;
		}

		[Fact]
		public void HelloWorldAnswersPlainAndAsync()
		{
			WebService1 service = new WebService1 { Url = standIn.Url };
			Assert.Equal("Hello World", service.HelloWorld());
			// The handler is attached before the Async call so the event cannot be missed; the
			// TaskCompletionSource turns the event into a task for Wait.
			TaskCompletionSource<HelloWorldCompletedEventArgs> done = new TaskCompletionSource<HelloWorldCompletedEventArgs>();
			service.HelloWorldCompleted += (sender, e) => done.SetResult(e);
			service.HelloWorldAsync();
			Assert.Equal("Hello World", Wait(done).Result);
		}

		[Fact]
		public void GetIpAnswersTheCallersAddressPlainAndAsync()
		{
			WebService1 service = new WebService1 { Url = standIn.Url };
			string ip = service.GetIp();
			Assert.True(IPAddress.IsLoopback(IPAddress.Parse(ip)));
			TaskCompletionSource<GetIpCompletedEventArgs> done = new TaskCompletionSource<GetIpCompletedEventArgs>();
			service.GetIpCompleted += (sender, e) => done.SetResult(e);
			service.GetIpAsync();
			Assert.Equal(ip, Wait(done).Result);
		}

		[Fact]
		public void GetCountryNameAndCodeAnswerTheCallersRangePlainAndAsync()
		{
			WebService1 service = new WebService1 { Url = standIn.Url };
			Assert.Equal("Testland", service.GetCountryName());
			Assert.Equal("TL", service.GetCountryCode());
			TaskCompletionSource<GetCountryNameCompletedEventArgs> name = new TaskCompletionSource<GetCountryNameCompletedEventArgs>();
			service.GetCountryNameCompleted += (sender, e) => name.SetResult(e);
			service.GetCountryNameAsync();
			Assert.Equal("Testland", Wait(name).Result);
			TaskCompletionSource<GetCountryCodeCompletedEventArgs> code = new TaskCompletionSource<GetCountryCodeCompletedEventArgs>();
			service.GetCountryCodeCompleted += (sender, e) => code.SetResult(e);
			service.GetCountryCodeAsync();
			Assert.Equal("TL", Wait(code).Result);
		}

		[Fact]
		public void RecordNewUserRecordsTheMacPlainAndAsync()
		{
			WebService1 service = new WebService1 { Url = standIn.Url };
			service.RecordNewUser("00-00-00-00-00-01");
			TaskCompletionSource<AsyncCompletedEventArgs> done = new TaskCompletionSource<AsyncCompletedEventArgs>();
			service.RecordNewUserCompleted += (sender, e) => done.SetResult(e);
			service.RecordNewUserAsync("00-00-00-00-00-02");
			// Record operations return nothing, so the event carries plain
			// AsyncCompletedEventArgs; a null Error means the call succeeded.
			Assert.Null(Wait(done).Error);
			string records = File.ReadAllText(standIn.Records);
			// The trailing comma ends the MAC field. A RecordNewUserMusic line starts with
			// "RecordNewUserMusic,", so it never matches this prefix. Contains is used because
			// other tests append to the same file.
			Assert.Contains("RecordNewUser,00-00-00-00-00-01,", records);
			Assert.Contains("RecordNewUser,00-00-00-00-00-02,", records);
		}

		[Fact]
		public void RecordNewUserMusicRecordsTheMacPlainAndAsync()
		{
			WebService1 service = new WebService1 { Url = standIn.Url };
			service.RecordNewUserMusic("00-00-00-00-00-03");
			TaskCompletionSource<AsyncCompletedEventArgs> done = new TaskCompletionSource<AsyncCompletedEventArgs>();
			service.RecordNewUserMusicCompleted += (sender, e) => done.SetResult(e);
			service.RecordNewUserMusicAsync("00-00-00-00-00-04");
			Assert.Null(Wait(done).Error);
			string records = File.ReadAllText(standIn.Records);
			Assert.Contains("RecordNewUserMusic,00-00-00-00-00-03,", records);
			Assert.Contains("RecordNewUserMusic,00-00-00-00-00-04,", records);
		}

		[Fact]
		public void TheCallersConfigSetsTheAddress()
		{
			// Mono reads settings from the .config of the program that it started, so the example runs as that program.
			foreach (string file in new[] { "Example.exe", "IpToLocation.dll" })
			{
				// Copies from the current directory into the fixture folder, overwriting any
				// earlier copy.
				File.Copy(file, Path.Combine(standIn.Folder, file), true);
			}
			// Only the exact default address is replaced; a config holding any other address keeps
			// it.
			File.WriteAllText(Path.Combine(standIn.Folder, "Example.exe.config"), File.ReadAllText("Example.exe.config").Replace("http://localhost:8080/WebService1.asmx", standIn.Url));
			Process example = Process.Start(new ProcessStartInfo("mono", Path.Combine(standIn.Folder, "Example.exe") + " 00-00-00-00-00-05") { UseShellExecute = false, RedirectStandardOutput = true });
			// ReadToEnd returns only once the example closes its output, so the records check that
			// follows sees its appended lines.
			Assert.Contains("HelloWorld: Hello World", example.StandardOutput.ReadToEnd());
			Assert.Contains("RecordNewUser,00-00-00-00-00-05,", File.ReadAllText(standIn.Records));
		}

		[Fact]
		public void UseDefaultCredentialsFollowsALocalAddressUntilSetByHand()
		{
			// Sets the address as a caller's .config does; see TheCallersConfigSetsTheAddress.
			SettingsBase settings = (SettingsBase)typeof(WebService1).Assembly.GetType("IpToLocation.Properties.Settings").GetProperty("Default").GetValue(null);
			// Settings.Default is shared by the whole process, so the old value is saved here and
			// put back before any assertion runs.
			string address = (string)settings["IpToLocation_com_beldanex_www_Code_WebService1"];
			settings["IpToLocation_com_beldanex_www_Code_WebService1"] = "http://localhost:1024/WebService1.asmx";
			WebService1 service = new WebService1();
			// Created while the local address is in effect, but it sets UseDefaultCredentials
			// explicitly.
			WebService1 setByHand = new WebService1 { UseDefaultCredentials = true };
			settings["IpToLocation_com_beldanex_www_Code_WebService1"] = address;
			Assert.True(service.UseDefaultCredentials);
			service.Url = OtherHost;
			// After the move to a non-local host, the flag drops for the instance that got it from
			// its address, but stays on for the one set by hand.
			Assert.False(service.UseDefaultCredentials);
			setByHand.Url = OtherHost;
			Assert.True(setByHand.UseDefaultCredentials);
		}

		[Fact]
		public void CancelAsyncOfAPendingCallRaisesCompletedWithCancelled()
		{
			// Port 0 lets the system choose. Connections are queued but never answered, so the
			// call stays pending until it is canceled.
			TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
			silent.Start();
			WebService1 service = new WebService1 { Url = "http://localhost:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/WebService1.asmx" };
			TaskCompletionSource<HelloWorldCompletedEventArgs> done = new TaskCompletionSource<HelloWorldCompletedEventArgs>();
			service.HelloWorldCompleted += (sender, e) => done.SetResult(e);
			object userState = new object();
			service.HelloWorldAsync(userState);
			// The same userState object identifies the pending call to cancel.
			service.CancelAsync(userState);
			HelloWorldCompletedEventArgs completed = Wait(done);
			silent.Stop();
			Assert.True(completed.Cancelled);
			Assert.Same(userState, completed.UserState);
		}

		[Fact]
		public void UnreachableServiceThrowsOnThePlainCallAndHandsTheErrorToTheAsyncOne()
		{
			WebService1 service = new WebService1 { Url = "http://localhost:" + ClosedPort() + "/WebService1.asmx" };
			Assert.Throws<WebException>(() => service.GetCountryCode());
			TaskCompletionSource<GetCountryCodeCompletedEventArgs> done = new TaskCompletionSource<GetCountryCodeCompletedEventArgs>();
			service.GetCountryCodeCompleted += (sender, e) => done.SetResult(e);
			service.GetCountryCodeAsync();
			GetCountryCodeCompletedEventArgs completed = Wait(done);
			Assert.IsType<WebException>(completed.Error);
			// Reading Result on failed args throws TargetInvocationException from
			// RaiseExceptionIfNecessary, wrapping Error.
			Assert.Throws<TargetInvocationException>(() => completed.Result);
		}

		internal static int ClosedPort()
		{
			// Binds port 0 to get a free port, then stops, so nothing is listening on the port it
			// returns.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static T Wait<T>(TaskCompletionSource<T> done)
		{
			// After 30 seconds the assertion fails with a message instead of hanging.
			Assert.True(done.Task.Wait(TimeSpan.FromSeconds(30)), "Completed was not raised");
			return done.Task.Result;
		}
	}
}
