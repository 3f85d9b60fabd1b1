/*
 * Exposes the Visual Basic Computer device object as a project-specific type whose parameterless
 * constructor only calls the base constructor.
 */
namespace com.sap.bi.et.precalculation.My
{
	// Hidden
	[global::System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0"), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
	{
		[global::System.Diagnostics.DebuggerHidden, global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public MyComputer()
		{
		}
	}
}
