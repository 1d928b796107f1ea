// Stand-in for the SOAP service at the address in src/Properties/Settings.cs, which can't be reached here.
// It answers the six operations of WebService1 on localhost: HelloWorld, the caller's address, its country
// from a table of address ranges (countries.csv), and the two records of a MAC address (users.csv).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace IpToLocation.Stub
{
	public static class Program
	{
		private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace Service = "http://beldanex.com/webservices/";

		public static void Main(string[] args)
		{
			string[][] countries = File.ReadAllLines(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "countries.csv")).Select(line => line.Split(',')).ToArray();
			string records = args.Length > 2 ? args[2] : "users.csv";
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://localhost:8080/");
			listener.Start();
			Console.WriteLine("Listening on " + listener.Prefixes.First());
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				XElement operation = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
				string name = operation.Name.LocalName;
				IPAddress caller = context.Request.RemoteEndPoint.Address;
				XElement response = new XElement(Service + (name + "Response"));
				switch (name)
				{
					case "HelloWorld":
						response.Add(new XElement(Service + "HelloWorldResult", "Hello World"));
						break;
					case "GetIp":
						response.Add(new XElement(Service + "GetIpResult", caller.ToString()));
						break;
					case "GetCountryCode":
					case "GetCountryName":
						string[] range = countries.FirstOrDefault(row => Holds(row, caller));
						response.Add(new XElement(Service + (name + "Result"), range == null ? "" : range[name == "GetCountryCode" ? 2 : 3]));
						break;
					case "RecordNewUser":
					case "RecordNewUserMusic":
						File.AppendAllText(records, name + "," + (string)operation.Element(Service + "sMac") + "," + caller + Environment.NewLine);
						break;
					default:
						context.Response.StatusCode = 404;
						context.Response.Close();
						continue;
				}
				context.Response.ContentType = "text/xml; charset=utf-8";
				using (Stream output = context.Response.OutputStream)
				{
					new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body", response))).Save(output);
				}
			}
		}

		// A row is: first address, last address, country code, country name.
		private static bool Holds(string[] row, IPAddress address)
		{
			byte[] first = IPAddress.Parse(row[0]).GetAddressBytes();
			byte[] last = IPAddress.Parse(row[1]).GetAddressBytes();
			byte[] bytes = address.GetAddressBytes();
			return bytes.Length == first.Length && Compare(first, bytes) <= 0 && Compare(bytes, last) <= 0;
		}

		private static int Compare(byte[] a, byte[] b)
		{
			return a.Zip(b, (x, y) => x.CompareTo(y)).FirstOrDefault(c => c != 0);
		}
	}
}
