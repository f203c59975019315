/*
 * Plain payload classes. One carries a program name, and the other names an assembly file, a type
 * within it and its referenced assembly files.
 */
namespace GALRARIX.NetworkScoreboardCommon
{
  internal class MessageInitialize
  {
    public string ProgramName;
  }

  internal class MessageStartScoreboard
  {
    public string AssemblyFile;
    public string AssemblyName;
    public string AssemblyFullName;
    public string TypeFullName;
    public System.Collections.Generic.Dictionary<string, string> ReferencedAssemblyFiles;
  }
}
