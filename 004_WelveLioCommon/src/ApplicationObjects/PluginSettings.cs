using System;
using System.Collections.Generic;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines settings specific to Plug-in projects
	/// </summary>
	public class PluginSettings : ProjectSettings
	{
		#region Fields

		private List<ILMergeDuplicateType> _duplicateTypes = new List<ILMergeDuplicateType>();
		private List<AssemblyReference> _assemblyReferences = new List<AssemblyReference>();
		private List<ILMergeReferenceDirectory> _referenceDirectories = new List<ILMergeReferenceDirectory>();


		#endregion

		#region Properties

		/// <summary>
		/// Returns or sets whether to write logs in a log file
		/// </summary>
		public bool Log { get; set; }

		/// <summary>
		/// Returns or sets whether we copy all attributes
		/// </summary>		
		public bool CopyAttributes { get; set; } = true;


		/// <summary>
		/// Gets or sets a value indicating whether the assembly needs to be closed for developer debugging purposes.
		/// </summary>
		/// <value>
		/// <c>true</c> if the assembly needs to be closed otherwise, <c>false</c>.
		/// </value>
		public bool Closed { get; set; } = true;

		/// <summary>
		/// Gets or sets a value indicating whether to produce .PDB debugging symbols for the combined assembly
		/// </summary>
		/// <value>
		/// <c>true</c> if the symbols should create otherwise, <c>false</c>.
		/// </value>
		public bool ProduceDebugInfo { get; set; } = true;

		/// <summary>
		/// Returns or sets whether ILMerge is used to combine the assemblies
		/// </summary>		
		public bool UseILMerge { get; set; }

		/// <summary>
		/// Returns or sets the reference directory for the Plug-in
		/// </summary>
		public string CrmReferenceDirectory { get; set; } = String.Empty;

		/// <summary>
		/// Returns or sets the ILMerge output assembly file path
		/// </summary>
		public string ILMergeOuputDirectory { get; set; } = @"\ILMerge";

		/// <summary>
		/// Returns or sets whether we should override the CRM reference directory
		/// </summary>
		public bool OverrideCRMReferenceDirectory { get; set; }

		/// <summary>
		/// Returns or sets the ILMErge output file name
		/// </summary>
		public string ILMergeOutputAssemblyName { get; set; }

		/// <summary>
		/// Returns the ILMerge output assembly file path and name
		/// </summary>
		public string ILMergeOutputAssemblyFileName
		{
			get
			{
				return ILMergeOuputDirectory + @"\" + ILMergeOutputAssemblyName;
			}
		}

		/// <summary>
		/// Returns or sets whether we should override the target framework location
		/// </summary>
		public bool OverrideTargetFrameworkLocation { get; set; }

		/// <summary>
		/// Returns or sets the location of the target framework
		/// </summary>
		public string TargetFrameworkLocation { get; set; } = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319";

		/// <summary>
		/// Returns or sets whether we allow duplicate types
		/// </summary>
		public bool AllowDuplicateTypes { get; set; }

		/// <summary>
		/// Returns or sets whether we allow duplicate resources
		/// </summary>
		public bool AllowDuplicateResources { get; set; }

		/// <summary>
		/// Returns or sets whether the assembly allows partially trusted callers
		/// </summary>
		public bool AllowPartiallyTrustedCallers { get; set; }

		/// <summary>
		/// Returns or sets the plugin assembly definition in CRM
		/// </summary>
		public ProxyClasses.Plug_inAssembly PluginAssembly { get; set; } = ProxyClasses.Plug_inAssembly.CreateEmptyPluginAssemblyWithDefaults();


		/// <summary>
		/// Returns a collection of additional types that are allowed to be duplicates.
		/// </summary>
		public List<ILMergeDuplicateType> DuplicateTypes
		{
			get { return _duplicateTypes; }
		}

		/// <summary>
		///  Returns aa collection additional reference assemblies
		/// </summary>
		public List<AssemblyReference> AssemblyReferences
		{
			get { return _assemblyReferences; }
		}

		/// <summary>
		///  Returns a collection of additional reference directories containing reference assemblies
		/// </summary>
		public List<ILMergeReferenceDirectory> ReferenceDirectories
		{
			get { return _referenceDirectories; }
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Creates a deep copy clone of the current instance
		/// </summary>
		public override ProjectSettings Clone()
		{
			PluginSettings clone = new PluginSettings();
			clone.AllowDuplicateResources = AllowDuplicateResources;
			clone.AllowDuplicateTypes = AllowDuplicateTypes;
			clone.PluginAssembly = PluginAssembly.Clone(true);
			clone.Closed = Closed;
			clone.CopyAttributes = CopyAttributes;
			clone.CrmReferenceDirectory = CrmReferenceDirectory;
			clone.ILMergeOuputDirectory = ILMergeOuputDirectory;
			clone.ILMergeOutputAssemblyName = ILMergeOutputAssemblyName;
			clone.Log = Log;
			clone.OverrideCRMReferenceDirectory = OverrideCRMReferenceDirectory;
			clone.OverrideTargetFrameworkLocation = OverrideTargetFrameworkLocation;
			clone.ProduceDebugInfo = ProduceDebugInfo;
			clone.TargetFrameworkLocation = TargetFrameworkLocation;
			clone.UseILMerge = UseILMerge;

			clone.AssemblyReferences.AddRange(AssemblyReferences);
			clone.DuplicateTypes.AddRange(DuplicateTypes);
			clone.ReferenceDirectories.AddRange(ReferenceDirectories);
			return clone;
		}
		#endregion
	}
}
