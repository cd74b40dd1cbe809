/*
 * Tests the reflector on this test assembly itself: its file bytes are base64-encoded and loaded,
 * then the comma-separated class and method lists are checked against the Sample and Point types
 * declared here.
 */
using System;
using System.IO;
using Xunit;

namespace BrivoTec.PelraVex.Reflector
{
	public class Sample
	{
		public static void Act()
		{
		}

		public static int Count()
		{
			return 0;
		}

		public void Instance()
		{
		}
	}

	public struct Point
	{
	}

	public class ReflectorTests
	{
		/// <summary>
		/// Each call builds and loads a fresh reflector, so tests share no state.
		/// </summary>
		static IReflector Loaded()
		{
			IReflector reflector=new Reflector();
			reflector.LoadAssembly(Convert.ToBase64String(File.ReadAllBytes(typeof(Sample).Assembly.Location)));
			return reflector;
		}

		[Fact]
		public void LoadsAssembly()
		{
			IReflector reflector=new Reflector();
			Assert.False(reflector.AssemblyLoaded());
			Assert.Equal("", reflector.EnumerateClasses());
			Assert.True(Loaded().AssemblyLoaded());
			Assert.Throws<FormatException>(() => reflector.LoadAssembly("not base64!"));
		}

		[Fact]
		public void ListsClassesAndStructs()
		{
			var classes=Loaded().EnumerateClasses().Split(',');
			Assert.Contains("BrivoTec.PelraVex.Reflector.Sample", classes);
			Assert.Contains("BrivoTec.PelraVex.Reflector.Point", classes);
		}

		[Fact]
		public void ListsStaticMethods()
		{
			var reflector=Loaded();
			// Instance is absent because only static methods are listed; passing true also drops
			// Count.
			Assert.Equal("Act,Count", reflector.EnumerateMethods("BrivoTec.PelraVex.Reflector.Sample", false));
			Assert.Equal("Act", reflector.EnumerateMethods("BrivoTec.PelraVex.Reflector.Sample", true));
			// An unknown class name yields an empty string rather than an exception.
			Assert.Equal("", reflector.EnumerateMethods("BrivoTec.PelraVex.Reflector.Missing", false));
		}
	}
}
