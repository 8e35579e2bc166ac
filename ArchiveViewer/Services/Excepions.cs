using System;

namespace ArchiveViewer.Services
{
	public static class Excepions
	{
		/// <summary>
		/// For a command line key whose value must be a path to a file, such as -out or -rept.
		/// </summary>
		public static ArgumentException ArgumentMustBePathToFile(string key)
		{
			return new ArgumentException($"Параметр {key} должен быть путём к файлу.");
		}
	}
}
