namespace QUADATO.Harness.Core.Common
{
	/// <summary>
	/// The editor a command runs in
	/// </summary>
	public enum CmdRunEnv
	{
		StudioNailboardEditor,
		StudioCableDrawingEditor
	}
}
