// A small working replacement for the PlistCS plugin, written from the scripts' calls: the XML
// plist is parsed by NuGet's plist-cil and handed back as plain .NET values.
using System.Text;
using Claunia.PropertyList;

namespace PlistCS
{
	public static class Plist
	{
		/// <summary>The plist's root; a dictionary comes back as Dictionary&lt;string, object&gt;.</summary>
		public static object readPlistSource(string source)
		{
			return PropertyListParser.Parse(Encoding.UTF8.GetBytes(source)).ToObject();
		}
	}
}
