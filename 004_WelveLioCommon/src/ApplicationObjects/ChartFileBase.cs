/*
 * Declares an abstract FileBase subtype that adds no members of its own.
 */
using System.CodeDom;
using System.CodeDom.Compiler;

namespace WelveLio.Common.ApplicationObjects
{
    public abstract class ChartFileBase : FileBase
    {
    }
}
