/*
 * Calls the four reading operations of WebService1 and prints each answer, then records the MAC
 * address given as the first argument with both record operations; with no argument, args[0]
 * throws before anything is recorded.
 */
using System;
using IpToLocation.com.beldanex.www.Code;

namespace IpToLocation.Example
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
			WebService1 service = new WebService1();
			Console.WriteLine("HelloWorld: " + service.HelloWorld());
			Console.WriteLine("GetIp: " + service.GetIp());
			Console.WriteLine("GetCountryName: " + service.GetCountryName());
			Console.WriteLine("GetCountryCode: " + service.GetCountryCode());
			service.RecordNewUser(args[0]);
			service.RecordNewUserMusic(args[0]);
			Console.WriteLine("Recorded " + args[0] + " with RecordNewUser and RecordNewUserMusic");
		}
	}
}
