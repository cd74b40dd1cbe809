using System.Runtime.InteropServices;

namespace BrivoTec.PelraVex.Reflector
{
    [Guid("287E745F-B4CD-4E6D-9AAC-E44E0D518E37")]
    public interface IReflector
    {
        void LoadAssembly(string content);

        string EnumerateClasses();

        /// <summary>
        /// Returns public static method names as one comma-separated string; overloads repeat the
        /// name.
        /// </summary>
        string EnumerateMethods(string className, bool onlyVoid);

        bool AssemblyLoaded();
    }
}
