using System.IO;

internal static class Game
{
	internal static string ResourcesFolder
	{
		get
		{
			string dir = System.AppContext.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "src", "Assets", "Resources"))) dir = Path.GetDirectoryName(dir);
			return Path.Combine(dir, "src", "Assets", "Resources");
		}
	}
}
