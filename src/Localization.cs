using System.Resources;

namespace VCDatabaseUpgrade
{
	/// <summary>
	/// The wizard's texts, looked up by key in Localization.resx.
	/// </summary>
	public class Localization
	{
		public static ResourceManager Resource = new ResourceManager(typeof(Localization));
	}
}
