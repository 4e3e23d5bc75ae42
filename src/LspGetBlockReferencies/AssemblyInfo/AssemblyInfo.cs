using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using LspGetBlockReferencies;
using LspGetBlockReferencies.ToolMain;

namespace LspGetBlockReferencies.AssemblyInfo
{
	#region class AssemblyInfo
	//********************************************************
	/// <summary>
	/// class AssemblyInfo:
	/// load the informationen from AssemblyInfo.cs
	/// e.g. ApplicationName
	/// </summary>
	//********************************************************
	class AssemblyInfo : acMain.acMain
	{
		/// <summary>
		/// Loads from 'AssemblyInfo.cs' the following information:
		/// - 'ApplicationName'
		/// - 'ApplicationLocation'
		/// - 'ApplicationFilenBaseName'
		/// </summary>
		public AssemblyInfo()
		{
			//gets the name from Assembly
			System.Reflection.Assembly _Assembly = System.Reflection.Assembly.GetExecutingAssembly();
			ApplicationName = _Assembly.GetName().Name;

			// get directory without filename
			string _Location = _Assembly.Location;
			System.IO.FileInfo _FileInfo = new System.IO.FileInfo(_Location);
			ApplicationLocation = _FileInfo.DirectoryName;
			// check if "\\" is set at the end
			if (ApplicationLocation.EndsWith("\\") == false) { ApplicationLocation += "\\"; }
			// get filename without extension
			ApplicationFilenBaseName = _FileInfo.Name.Substring(0, _FileInfo.Name.Length - _FileInfo.Extension.Length);

			// initialize
			CommandsGlobal = new List<string>();
			CommandsLocal = new List<string>();
			CommandGroups =new List<string>();
			// get all assemblys
			Module[] _Modules = _Assembly.GetModules(true);
			// go through by all assemblys
			foreach (Module _Module in _Modules)
			{
				// get all types if _Modules
				Type[] _Types = _Module.GetTypes();
				// go through by all Types
				foreach (Type _Type in _Types)
				{
					// for getting the correct resourcemanager
					System.Resources.ResourceManager _RM = new System.Resources.ResourceManager(_Type.FullName, _Assembly);
					_RM.IgnoreCase = true;
					System.Reflection.MethodInfo[] _MethodInfos = _Type.GetMethods();
					// go through by all Methods of this Type
					foreach (System.Reflection.MethodInfo _MethodInfo in _MethodInfos)
					{
						// takes the custom attributes of this method
						object[] _MethodAttributes = _MethodInfo.GetCustomAttributes(typeof(CommandMethodAttribute), true);
						// go through by all attributes of this method
						foreach (Object _MethodAttribute in _MethodAttributes)
						{
							// get the commandmethodattributes 
							CommandMethodAttribute _CommandMethodAttribute = _MethodAttribute as CommandMethodAttribute;
							if (_CommandMethodAttribute != null)
							{
								// get the both names
								string _GlobalName = _CommandMethodAttribute.GlobalName;
								string _LocalName = _GlobalName;
								string _NameID = _CommandMethodAttribute.LocalizedNameId;
								if (_NameID != null) {
									try
									{
										_LocalName = _RM.GetString(_NameID);
									}
									catch { }
								}
								// attach the commands to the list
								if (!CommandsGlobal.Contains(_GlobalName)) {
									CommandsGlobal.Add(_GlobalName);
								}
								if (!CommandsLocal.Contains(_LocalName))
								{
									CommandsLocal.Add(_LocalName);								 
								}
								if (_CommandMethodAttribute.GroupName != null && !CommandGroups.Contains(_CommandMethodAttribute.GroupName))
								{
									CommandGroups.Add(_CommandMethodAttribute.GroupName);								 
								}
							}
						}
					}
				}
			}
		}
	}
	#endregion
}
