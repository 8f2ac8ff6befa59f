namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// A start-up initializer named in the configuration and run when the application starts.
	/// </summary>
	public interface IApplicationStartup
	{
		void Init();
	}
}
