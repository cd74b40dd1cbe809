/*
 * Prints each class of the assembly file named in the first argument with its method list; any
 * second argument passes true to the method listing.
 */
#:project ../src/DranoDor/Solvaro/PelraVex/BrivoTec.PelraVex.Reflector
using BrivoTec.PelraVex.Reflector;

IReflector reflector=new Reflector();
reflector.LoadAssembly(Convert.ToBase64String(File.ReadAllBytes(args[0])));
foreach (var className in reflector.EnumerateClasses().Split(',', StringSplitOptions.RemoveEmptyEntries))
{
	Console.WriteLine(className+": "+reflector.EnumerateMethods(className, args.Length>1));
}
