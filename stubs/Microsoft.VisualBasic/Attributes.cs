// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll): the attributes that the converted "My" templates
// and designer files put on their classes. They carry no behaviour here. Written from the program's callers.
using System;

namespace Microsoft.VisualBasic
{
	/// <summary>
	/// Marks a module whose name VB code may leave out (My.MyProject, My.MySettingsProperty)
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class HideModuleNameAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a "My" group class (My.WebServices) with the type it collects and its instance methods
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class MyGroupCollectionAttribute : Attribute
	{
		public MyGroupCollectionAttribute(string TypeToCollect, string CreateInstanceMethodName, string DisposeInstanceMethodName, string DefaultInstanceAlias)
		{
		}
	}
}

namespace Microsoft.VisualBasic.CompilerServices
{
	/// <summary>
	/// Marks a class that was a VB Module
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class StandardModuleAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a form or control whose InitializeComponent the designer wrote
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class DesignerGeneratedAttribute : Attribute
	{
	}
}
