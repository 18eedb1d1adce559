// Stand-in for the HOOPS renderer's renderable settings.
namespace QUADATO.Harness.Graphics.Renderables.Common
{
	public static class RenderableConfig
	{
		/// <summary>
		/// Off while a command rebuilds renderables that it marks dirty on the way
		/// </summary>
		public static bool Process_Dirty { get; set; } = true;
	}
}
