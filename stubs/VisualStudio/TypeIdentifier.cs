// Stand-in support: the EnvDTE declarations here keep their [TypeIdentifier] markers, but the compiler hides a
// referenced type marked with the framework's attribute as a local copy of a COM type it must find elsewhere,
// and Mono has no COM type equivalence. This attribute of the same name takes its place in this assembly, so the
// host and the wizard see one and the same EnvDTE types.
namespace System.Runtime.InteropServices
{
    [AttributeUsage(AttributeTargets.Interface)]
    internal sealed class TypeIdentifierAttribute : Attribute
    {
        public TypeIdentifierAttribute(params string[] scopeAndIdentifier)
        {
        }
    }
}
