// Example: does AutoCAD's part, which the host is not here to do. It draws a sample drawing in the
// stand-in, loads the plug-in as NETLOAD does and makes the LISP call given on its command line.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;

namespace Example
{
	#region class Program
	//********************************************************
	/// <summary>
	/// usage: FUNCTION [ARGUMENT ...]; a whole number is passed
	/// as an integer, anything else as text
	/// </summary>
	//********************************************************
	class Program
	{
		static int Main(string[] _Args)
		{
			// the sample drawing: Door placed twice in model space, once in Wall and once
			// through its variant *U1; Wall placed once; Window never placed
			Database _Db = new Database();
			ObjectId _Door = _Db.AddBlock("Door");
			ObjectId _Wall = _Db.AddBlock("Wall");
			_Db.AddBlock("Window");
			_Db.AddBlockReference(_Db.CurrentSpaceId, _Door);
			_Db.AddBlockReference(_Db.CurrentSpaceId, _Door);
			_Db.AddBlockReference(_Wall, _Door);
			_Db.AddBlockReference(_Db.CurrentSpaceId, _Db.AddAnonymousBlock(_Door));
			_Db.AddBlockReference(_Db.CurrentSpaceId, _Wall);
			Application.DocumentManager.MdiActiveDocument = new Document(_Db);

			// NETLOAD: load the plug-in and start its extension application
			Assembly _Plugin = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "LspGetBlockReferencies.dll"));
			Type[] _Types = _Plugin.GetExportedTypes();
			IExtensionApplication _App = (IExtensionApplication)Activator.CreateInstance(_Types.First(_Type => typeof(IExtensionApplication).IsAssignableFrom(_Type)));
			_App.Initialize();

			// the LISP call; no arguments are passed as null
			MethodInfo _Function = _Types.SelectMany(_Type => _Type.GetMethods()).First(_Method => _Method.GetCustomAttribute<LispFunctionAttribute>()?.GlobalName == _Args[0]);
			ResultBuffer _Arguments = null;
			foreach (string _Arg in _Args.Skip(1))
			{
				(_Arguments ??= new ResultBuffer()).Add(int.TryParse(_Arg, out int _Int) ? new TypedValue((int)LispDataType.Int32, _Int) : new TypedValue((int)LispDataType.Text, _Arg));
			}
			try
			{
				ResultBuffer _Result = (ResultBuffer)_Function.Invoke(null, new object[] { _Arguments });
				// printed as LISP shows it
				string _Lisp = string.Join(" ", _Result.AsArray().Select(_Value =>
					_Value.TypeCode == (int)LispDataType.ListBegin ? "(" :
					_Value.TypeCode == (int)LispDataType.ListEnd ? ")" :
					_Value.TypeCode == (int)LispDataType.ObjectId ? "<Entity name: " + _Value.Value + ">" : _Value.Value.ToString()));
				Console.WriteLine(_Lisp.Replace("( ", "(").Replace(" )", ")").Replace("()", "nil"));
				return 0;
			}
			catch (TargetInvocationException _Ex)
			{
				Console.WriteLine("; error: " + _Ex.InnerException.Message);
				return 1;
			}
			finally
			{
				_App.Terminate();
			}
		}
	}
	#endregion
}
