/*
 * Reads a compiled assembly's metadata with Mono.Cecil and turns it into a Plug_inAssembly holding
 * the file content and one Plug_inType per class that qualifies as a plug-in or custom workflow
 * activity. GetPluginAssembly sets up the resolver's search folders before reading, because
 * classifying a type walks its base types, and those must be resolved from referenced assemblies.
 * The CecilExtensions methods do that walk: AllInterfaces gathers interfaces up the base-type
 * chain, and IsSubclassOf follows base types by definition or by name. Both log and give up when a
 * base type fails to resolve.
 */
using BitFactory.Logging;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using Mono.Cecil;
using WelveLio.Common.ProxyClasses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Xrm.Sdk;

namespace WelveLio.Common.Helpers
{
    public class MonoHelper
    {
        /// <summary>
        /// Runs the synchronous loader on a thread-pool thread; any exception from reading the file
        /// surfaces when the returned task is awaited.
        /// </summary>
        public static async Task<ProxyClasses.Plug_inAssembly> GetPluginAssemblyAsync(string assemblyFilePath, string crmReferenceDirectory)
        {
            return await Task.Run(() => GetPluginAssembly(assemblyFilePath, crmReferenceDirectory));
        }

        public static Plug_inAssembly GetPluginAssembly(string assemblyFilePath, string crmReferenceDirectory)
        {
            var errors = new List<string>();
            AssemblyLogger.LogDebug("Loading the customization assembly from path: '" + assemblyFilePath + "'");

            //Read assembly host location
            var assemblyResolver = new DefaultAssemblyResolver();
            // The assembly's own folder is searched for its references, so dependencies placed
            // beside it can be resolved when base types are walked.
            assemblyResolver.AddSearchDirectory(Path.GetDirectoryName(assemblyFilePath));

            // ILMerge support: also search the parent folder
            if (assemblyFilePath.Contains(@"ILMerge"))
            {
                AssemblyLogger.LogDebug(@"Assembly path contains ILMerge");
                var di = new DirectoryInfo(Path.GetDirectoryName(assemblyFilePath));
                DirectoryInfo diParent = di.Parent;

                assemblyResolver.AddSearchDirectory(diParent.FullName);
            }

            //Add address of Crm Reference Directory for resolution
            if (!string.IsNullOrEmpty(crmReferenceDirectory))
            {
                assemblyResolver.AddSearchDirectory(crmReferenceDirectory);
            }

            // The handler supplies no assembly for a reference not found in the search folders;
            // any exception from a failed Resolve is caught and logged in CecilExtensions, and
            // that walk stops there.
            assemblyResolver.ResolveFailure +=
                delegate (object o, AssemblyNameReference e)
                {
                    return null;
                };

            //Read the assembly into a Cecil AssemblyDefinition
            AssemblyLogger.LogDebug("Reading the assembly...");
            var assemblyDefinition = AssemblyDefinition.ReadAssembly(assemblyFilePath, new ReaderParameters { AssemblyResolver = assemblyResolver });

            //Create the new 'CustomizationAssembly'
            AssemblyLogger.LogDebug("Creating the new 'CustomizationAssembly'");
            var thisAssembly = new Plug_inAssembly(assemblyDefinition);

            //Attach the assembly file content
            thisAssembly.Content = FileHelper.GetPluginAssemblyFileContent(assemblyFilePath);

            //Get all the types in the assembly
            AssemblyLogger.LogDebug("Loading the types in the assembly");
            // Only the main module's top-level type collection is read, sorted by full name so
            // types are added in alphabetical order.
            var types = assemblyDefinition.MainModule.Types.OrderBy(t => t.FullName).ToList();

            //Iterate each type and pull out all the relevant info for adding to Crm
            AssemblyLogger.LogDebug("Iterating each type in the assembly");

            foreach (var type in types)
            {
                // Abstract types cannot be instantiated, so they are skipped along with anything
                // not flagged as a class.
                if (type.IsAbstract || !type.IsClass)
                {
                    continue;
                }

                string error = null;
                ePluginClassType pluginClassType;

                // Both IPlugin interfaces are matched by full name across the whole base-type
                // chain, so a class deriving from a plug-in base class still qualifies.
                var iplugin = type.AllInterfaces()
                    .Where(x => x.FullName == typeof(Microsoft.Xrm.Sdk.IPlugin).FullName)
                    .FirstOrDefault();

                var cloudPlugin = type.AllInterfaces()
                    .Where(x => x.FullName == "Microsoft.Crm.Sdk.IPlugin")
                    .FirstOrDefault();

                var typeName = type.FullName;

                // The plug-in test runs first, so a class that is both a plug-in and an activity
                // is registered as a plug-in.
                if (iplugin != null || cloudPlugin != null)
                {
                    pluginClassType = ePluginClassType.Plugin;
                }
                else if (type.IsSubclassOf("System.Workflow.ComponentModel.Activity")
                    || type.IsSubclassOf(typeof(System.Activities.Activity).FullName))
                {
                    pluginClassType = ePluginClassType.Workflow;
                    // Only activities on the System.Workflow base need the attribute;
                    // System.Activities activities keep their full type name as the name and get
                    // no error.
                    if (type.IsSubclassOf("System.Workflow.ComponentModel.Activity"))
                    {
                        // The error is preset and cleared only when the attribute is found with a
                        // non-empty first constructor argument, so a missing attribute leaves it
                        // set.
                        error = string.Format("The Custom Workflow Activity {0} class must have the CrmWorkflowActivity attribute set", type.FullName);
                        foreach (var attribute in type.CustomAttributes)
                        {
                            if (attribute != null && attribute.AttributeType.FullName == "Microsoft.Crm.Workflow.CrmWorkflowActivityAttribute")
                            {
                                // The first constructor argument becomes the registered Name and
                                // DisplayName, replacing the full type name; a non-string argument
                                // gives null and therefore an error.
                                typeName = attribute.ConstructorArguments.Count > 0 ? attribute.ConstructorArguments[0].Value as string : null;
                                if (string.IsNullOrEmpty(typeName))
                                {
                                    error = string.Format("The Custom Workflow Activity {0} class's CrmWorkflowActivity attribute must have the Name property set", type.FullName);
                                }
                                else
                                {
                                    error = null;
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    continue;
                }

                // A type with an error goes into the local errors list and is not added to the
                // assembly, and the loop carries on with the next type.
                if (error != null)
                {
                    errors.Add(error);
                }
                else
                {
                    AssemblyLogger.LogDebug("Valid type found: '" + type.FullName + "'; Type: " + pluginClassType.ToString());
                    // Name and DisplayName are the attribute name for System.Workflow activities
                    // and the full type name otherwise; workflow types are grouped under the
                    // assembly object's Name, while plug-ins get an empty group.
                    var plugin = new Plug_inType
                    {
                        Name = typeName,
                        TypeName = type.FullName,
                        DisplayName = typeName,
                        WorkflowActivityGroupName = pluginClassType == ePluginClassType.Workflow ? thisAssembly.Name : string.Empty,
                        IsAvailableInRegisteredAssembly = true,
                        ConfigurationIsSupplied = false,
                        CustomizationLevel = 1
                    };
                    thisAssembly.AddPluginType(plugin);
                }
            }

            AssemblyLogger.LogDebug("GetCustomizationAssembly complete");
            return thisAssembly;
        }
    }

    internal static class CecilExtensions
    {
        /// <summary>
        /// Walks up the base-type chain by resolving each base to its definition; a type counts as
        /// a subclass of itself, and an unresolvable base or a resolve exception ends the walk with
        /// false.
        /// </summary>
        public static bool IsSubclassOf(this Mono.Cecil.TypeDefinition CurrentType, Mono.Cecil.TypeDefinition TypeToCompare)
        {
            if (CurrentType == null || TypeToCompare == null)
            {
                return false;
            }

            if (CurrentType.Equals(TypeToCompare))
            {
                return true;
            }

            if (CurrentType.BaseType != null)
            {
                try
                {
                    var baseTypeDefinition = CurrentType.BaseType.Resolve();
                    if (baseTypeDefinition != null)
                    {
                        return baseTypeDefinition.IsSubclassOf(TypeToCompare);
                    }
                }
                catch (System.Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Error);
                }
            }

            return false;
        }

        /// <summary>
        /// Same walk as the definition overload, but matched on full name, so a base can be named
        /// without holding its definition; for example, MyStep : CodeActivity : Activity is checked
        /// as MyStep, then CodeActivity, then System.Activities.Activity, which matches.
        /// </summary>
        public static bool IsSubclassOf(this Mono.Cecil.TypeDefinition CurrentType, string TypeFullName)
        {
            if (CurrentType == null)
            {
                return false;
            }

            if (CurrentType.FullName == TypeFullName)
            {
                return true;
            }

            if (CurrentType.BaseType != null)
            {
                try
                {
                    var baseTypeDefinition = CurrentType.BaseType.Resolve();
                    if (baseTypeDefinition != null)
                    {
                        return baseTypeDefinition.IsSubclassOf(TypeFullName);
                    }
                }
                catch (System.Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Error);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the type's directly listed interfaces followed by those of each resolved base
        /// type, recursively; a null type gives an empty list, and if a base fails to resolve, the
        /// exception is logged and the interfaces gathered so far are returned.
        /// </summary>
        public static List<TypeReference> AllInterfaces(this TypeDefinition Type)
        {
            if (Type == null)
            {
                return new List<TypeReference>();
            }

            var list = new List<TypeReference>(Type.Interfaces);
            if (Type.BaseType != null)
            {
                try
                {
                    var baseType = Type.BaseType.Resolve();
                    if (baseType != null)
                    {
                        list.AddRange(baseType.AllInterfaces());
                    }
                }
                catch(System.Exception ex)
                {
                    AssemblyLogger.LogException(ex, LogSeverity.Error);
                }
            }
            
            // An interface listed at several levels is kept once, by full name, in first-seen
            // order.
            return list.DistinctBy(i => i.FullName).ToList();
        }

        public static IEnumerable<TSource> DistinctBy<TSource, TKey>
            (this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            // A null comparer makes the HashSet use the default equality comparer for the key
            // type.
            return source.DistinctBy(keySelector, null);
        }

        public static IEnumerable<TSource> DistinctBy<TSource, TKey>
            (this IEnumerable<TSource> source, Func<TSource, TKey> keySelector,
             IEqualityComparer<TKey> comparer)
        {
            return DistinctByImpl(source, keySelector, comparer);
        }

        /// <summary>
        /// Runs lazily as an iterator; HashSet.Add returns false for a key already seen, so only
        /// the first element with each key is yielded.
        /// </summary>
        private static IEnumerable<TSource> DistinctByImpl<TSource, TKey>
            (IEnumerable<TSource> source,
             Func<TSource, TKey> keySelector,
             IEqualityComparer<TKey> comparer)
        {
            HashSet<TKey> knownKeys = new HashSet<TKey>(comparer);
            foreach (TSource element in source)
            {
                if (knownKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }
    }
}
