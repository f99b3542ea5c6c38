// Stand-in for the SocialConnector share plug-in: the device's share sheet is not rebuilt; what would be
// shared is printed.
using System;

namespace SocialConnector
{
	public class SocialConnector
	{
		public static void Share(string text, string url, string textureUrl)
		{
			Console.WriteLine("[share] " + text + (string.IsNullOrEmpty(url) ? "" : " " + url) + (string.IsNullOrEmpty(textureUrl) ? "" : " " + textureUrl));
		}
	}
}
