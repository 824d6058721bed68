namespace Valtanix.Logging
{
	public interface ILoggerConfiguratorModule
	{
	}
}
