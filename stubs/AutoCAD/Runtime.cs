// Stand-in for AutoCAD's Autodesk.AutoCAD.Runtime: only what the plug-in and its host's part use.
using System;

namespace Autodesk.AutoCAD.Runtime
{
	#region interface IExtensionApplication
	//********************************************************
	/// <summary>
	/// started by the host once the plug-in is loaded,
	/// and ended when the host closes
	/// </summary>
	//********************************************************
	public interface IExtensionApplication
	{
		void Initialize();
		void Terminate();
	}
	#endregion

	#region class LispFunctionAttribute
	//********************************************************
	/// <summary>
	/// marks a method that LISP calls by its global name
	/// </summary>
	//********************************************************
	[AttributeUsage(AttributeTargets.Method)]
	public class LispFunctionAttribute : Attribute
	{
		public string GlobalName { get; }
		public LispFunctionAttribute(string _GlobalName) { GlobalName = _GlobalName; }
	}
	#endregion

	#region class CommandMethodAttribute
	//********************************************************
	/// <summary>
	/// marks a method that the host runs as a command
	/// </summary>
	//********************************************************
	[AttributeUsage(AttributeTargets.Method)]
	public class CommandMethodAttribute : Attribute
	{
		public string GlobalName { get; set; }
		public string LocalizedNameId { get; set; }
		public string GroupName { get; set; }
	}
	#endregion

	#region enum LispDataType
	//********************************************************
	/// <summary>
	/// type codes of the values passed between LISP and .NET
	/// </summary>
	//********************************************************
	public enum LispDataType
	{
		Text = 1,
		Int32,
		ObjectId,
		ListBegin,
		ListEnd
	}
	#endregion
}

// Only using lines of the plug-in name these namespaces; each holds one type so that it exists.
namespace Autodesk.AutoCAD.Geometry { class Namespace { } }
namespace Autodesk.AutoCAD.Colors { class Namespace { } }
namespace Autodesk.AutoCAD.GraphicsInterface { class Namespace { } }
