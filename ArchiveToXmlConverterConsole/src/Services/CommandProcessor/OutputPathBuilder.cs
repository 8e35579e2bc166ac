using ArchiveViewer;
using System.IO;

namespace ArchiveToXmlConverterConsole.Services.CommandProcessor
{
	/// <summary>
	/// Works out where the output of one archive goes.
	/// </summary>
	public abstract class OutputPathBuilder
	{
		public abstract string BuildPath(string srcFilePath, WellInfo wInfo);
	}

	/// <summary>
	/// The path given on the command line, the same for every archive.
	/// </summary>
	public class StaticXmlOutput : OutputPathBuilder
	{
		private readonly string _path;

		public StaticXmlOutput(string path)
		{
			_path = path;
		}

		public override string BuildPath(string srcFilePath, WellInfo wInfo)
		{
			return _path;
		}
	}

	public class StaticReportOutput : StaticXmlOutput
	{
		public StaticReportOutput(string path) : base(path)
		{
		}
	}

	/// <summary>
	/// The source file's own path with the output's extension: archive.ojn gives archive.xml.
	/// </summary>
	public class SourceFileLikeXml : OutputPathBuilder
	{
		private readonly string _srcPath;
		private readonly string _extension;

		public SourceFileLikeXml(string srcPath) : this(srcPath, ".xml")
		{
		}

		protected SourceFileLikeXml(string srcPath, string extension)
		{
			_srcPath = srcPath;
			_extension = extension;
		}

		public override string BuildPath(string srcFilePath, WellInfo wInfo)
		{
			return Path.ChangeExtension(_srcPath, _extension);
		}
	}

	public class SourceFileLikeReport : SourceFileLikeXml
	{
		public SourceFileLikeReport(string srcPath) : base(srcPath, ".txt")
		{
		}
	}

	/// <summary>
	/// A name of its own for each archive of a folder, in that folder:
	/// oilfield_cluster_well_archive, for example 12_3_105_archive.xml.
	/// </summary>
	public class DynamicXmlOutput : OutputPathBuilder
	{
		private readonly string _folder;
		private readonly string _extension;

		public DynamicXmlOutput(string folder) : this(folder, ".xml")
		{
		}

		protected DynamicXmlOutput(string folder, string extension)
		{
			_folder = folder;
			_extension = extension;
		}

		public override string BuildPath(string srcFilePath, WellInfo wInfo)
		{
			var fileName = $"{wInfo.OilfieldNumber}_{wInfo.ClusterNumber}_{wInfo.WellNumber}_{Path.GetFileNameWithoutExtension(srcFilePath)}";
			return Path.Combine(_folder, fileName + _extension);
		}
	}

	public class DynamicReportOutput : DynamicXmlOutput
	{
		public DynamicReportOutput(string folder) : base(folder, ".txt")
		{
		}
	}
}
