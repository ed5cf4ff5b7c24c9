using Foundation.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml;

namespace Foundation.Documentation
{
	public partial class AssemblyDocumentation : IDocumentationProvider
	{
		private IDictionary<string, DocumentSectionCollection> _mappings;
		private readonly AutoResetEvent _gate;
		private AssemblyName _assembly;
		private string _directory;



		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyDocumentation"/> class.
		/// </summary>
		/// <param name="directory">The directory to search all documentation files.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AssemblyDocumentation(Assembly assembly, string directory)
		{
			_assembly = assembly.GetName(); _directory = directory ?? Path.GetDirectoryName(assembly.Location); _gate = new AutoResetEvent(true);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AssemblyDocumentation"/> class.
		/// </summary>
		/// <param name="directory">The directory to search all documentation files.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AssemblyDocumentation(AssemblyName assembly, string directory)
		{
			_assembly = assembly; _directory = directory; _gate = new AutoResetEvent(true);
		}




		public AssemblyName Assembly { get { return _assembly; } [MethodImpl(MethodImplOptions.NoInlining)] protected set { _assembly = value; } }

		/// <summary>
		/// Gets the directory path for search assembly documentation.
		/// </summary>
		public string Directory { get { return _directory; } [MethodImpl(MethodImplOptions.NoInlining)] protected set { _directory = value; } }

		/// <summary>
		/// Sets the <see cref="TimeSpan"/> to wait to indentify a duped request.
		/// </summary>
		public TimeSpan WaitTimeout { get; [MethodImpl(MethodImplOptions.NoInlining)] set; }


		#region Root Implementation
		/// <summary>
		/// Reloads the documentation files from the source directory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void Load()
		{
			var mappings = new Dictionary<string, DocumentSectionCollection>();
			var file = Path.Combine(_directory ?? "", _assembly.Name + ".xml");
			if (File.Exists(file)) using (var reader = XmlReader.Create(file)) LoadMembers(reader, mappings);
			_mappings = mappings;
		}



		#region Supportive Documentation Loading Stuff

		/// <summary>
		/// Loads the mappings to defined members of the type.
		/// </summary>
		/// <param name="reader">The reader.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void LoadMembers(XmlReader reader, Dictionary<string, DocumentSectionCollection> mappings)
		{
			while (reader.ReadToFollowing("member"))
				LoadMember(reader.ReadSubtree(), mappings[reader.GetAttribute("name")] = new DocumentSectionCollection());
		}

		/// <summary>
		/// Loads the member state from an xml source.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <param name="member">The member.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadMember(XmlReader reader, DocumentSectionCollection member)
		{
			foreach (var element in System.Xml.Linq.XElement.Load(reader).Elements()) member.Add(Section(element));
		}

		#endregion

		#endregion
	}
}
