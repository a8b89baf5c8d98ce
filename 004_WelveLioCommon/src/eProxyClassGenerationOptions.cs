/*
 * Proxy class generation choices, labelled Same As Solution, Same As Project and Custom Settings,
 * with the separate bits 1, 2 and 4. Project.CreateFromVSProject sets new projects to
 * SameAsSolution, while ProxyFile defaults to SameAsProject.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace WelveLio.Common
{
    /// <summary>
    /// Holds the types of options for the proxy class generation
    /// </summary>
    [Flags]
    public enum eProxyClassGenerationOptions
    {
        [Description("Same As Solution")]
        SameAsSolution = 1,
        [Description("Same As Project")]
        SameAsProject = 2,
        [Description("Custom Settings")]
        CustomSettings = 4
    }
}
