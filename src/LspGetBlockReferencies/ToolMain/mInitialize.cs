using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace LspGetBlockReferencies.ToolMain
{
	#region class mInitialize
	//********************************************************
	/// <summary>
	/// Basic class 'mInitialize':
	/// contains basic information about
	/// company name, application name etc...
	/// </summary>
	//********************************************************
	public class mInitialize : IExtensionApplication
	{
		/// <summary>
		/// company name - used for output and messages
		/// </summary>
		protected const string _Company = "Sample Tools GmbH";
		/// <summary>
		/// name of application - used for output and messages
		/// </summary>
		protected const string _ApplicationNameDisplayed = "TOOLNAME - ... ";
		/// <summary>
		/// application registration name
		/// </summary>
		protected const string _Kennung = "COD_TOOLNAME";
		#region variables
		#region Arrays
		// complete assembly name; set in class 'AssemblyInfo'
		protected static string ApplicationName = "";
		/// <summary>
		/// constains the directory of the application; '\\' at the end
		/// </summary>
		protected static string ApplicationLocation = "";
		/// <summary>
		/// constains the filename of the application without extension
		/// </summary>
		protected static string ApplicationFilenBaseName = "";
		/// <summary>
		/// all commands which are registered to AutoCAD 
		/// </summary>
		protected static List<string> CommandsGlobal = new List<string>();
		/// <summary>
		/// all commands in a form '(command "_GlobalName")'
		/// </summary>
		protected static List<string> CommandsLocal = new List<string>();
		/// <summary>
		/// groups of the commands
		/// </summary>
		protected static List<string> CommandGroups =new List<string>();
		/// <summary>
		/// only all displayed commands
		/// </summary>
		private static List<string> _CommandsDisplayed = new List<string>();
		#endregion
		#region AutoCad-Environment
		/// <summary>
		/// actual database
		/// </summary>
		protected static Database _db = null;
		/// <summary>
		/// actual document
		/// </summary>
		protected static Document _doc = null;
		/// <summary>
		/// editor of the actual document
		/// </summary>
		protected static Editor _ed = null;
		#endregion
		#endregion		
		/// <summary>
		/// do not use
		/// </summary>
		public void Initialize()
		{
		}
		/// <summary>
		/// do not use
		/// </summary>
		public void Terminate()
		{
		}
	}
	#endregion
}
