using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace BrivoTec.PelraVex.Reflector
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5B0AFE4A-DBD1-48D5-9BBA-BD5B790EA9C6")]
	public class Reflector : IReflector
	{
		Assembly assembly;

		public void LoadAssembly(string content)
		{
			// Invalid base64 throws FormatException; each call replaces the previously loaded
			// assembly.
			var bytes=Convert.FromBase64String(content);			
			assembly=Assembly.Load(bytes);
		}

		public string EnumerateClasses()
		{
			if (AssemblyLoaded())
			{
				string res="";
			
				foreach (Type t in assembly.GetExportedTypes())
				{
					if ((t.IsClass||t.IsValueType)&&t.IsPublic)
					{
						res+=t.ToString()+",";
					}					
				}

				if (res.Length>0)
					res=res.Substring(0, res.Length-1);
			
				return res;
			}
			else
			{
				return "";
			}
		}

		public string EnumerateMethods(string className, bool onlyVoid)
		{
			// Needs LoadAssembly first; className is a full type name, and an unknown name gives
			// an empty string.
			var t=assembly.GetType(className);

			if (t!=null)
			{
				string res="";

				// Inherited static methods are excluded, since FlattenHierarchy is not set.
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Static | BindingFlags.Public))
				{
					if (!onlyVoid||mi.ReturnType==typeof(void))
					{
						res+=mi.Name+",";
					}
				}

				if (res.Length>0)
					res=res.Substring(0, res.Length-1);

				return res;
			}
			else
			{
				return "";
			}
		}

		public bool AssemblyLoaded()
		{
			return !(assembly==null);
		}
	}
}
