// Stand-in for Visual Studio's automation model: DTE and Project, declared like ProjectItem beside them.
namespace EnvDTE
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declares only ActiveSolutionProjects, where Visual Studio's DTE interface has many more
    /// members.
    /// </summary>
    [Guid("04A72314-32E9-48E2-9B87-A63603454F3E"), TypeIdentifier]
    [ComImport]
    public interface DTE
    {
        object ActiveSolutionProjects
        {
            [DispId(237)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
    }

    [Guid("866311E6-C887-4143-9833-645F5B93F6F1"), TypeIdentifier]
    [ComImport]
    public interface Project
    {
    }
}

namespace EnvDTE80
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("2EE1E9FA-0AFE-4348-A89F-ED9EB926C47C"), TypeIdentifier]
    [ComImport]
    public interface DTE2 : EnvDTE.DTE
    {
    }
}
