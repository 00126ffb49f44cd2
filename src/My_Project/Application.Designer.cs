using Microsoft.VisualBasic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DebugAssistant.My
{
	// NOTE: This file is auto-generated; do not modify it directly.  To make changes,
	// or if you encounter build errors in this file, go to the Project Designer
	// (go to Project Properties or double-click the My Project node in
	// Solution Explorer), and make changes on the Application tab.
	//
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode("MyTemplate", "10.0.0.0")]
	class MyApplication : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
	{

		public MyApplication()
		{
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode("MyTemplate", "10.0.0.0")]
	class MyComputer : Microsoft.VisualBasic.Devices.Computer
	{

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DebuggerHidden()]
		public MyComputer()
		{
		}
	}
}
