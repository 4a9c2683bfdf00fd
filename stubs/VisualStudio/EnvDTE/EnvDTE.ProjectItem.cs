/*
 * Declares only Name, DTE and ContainingProject; EnvDTE's ProjectItem has many more members.
 */
namespace EnvDTE
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0B48100A-473E-433C-AB8F-66B9739AB620"), TypeIdentifier]
    [DefaultMember("Name"), ComImport]
    public interface ProjectItem
    {
        string Name
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        DTE DTE
        {
            [DispId(200)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        Project ContainingProject
        {
            [DispId(0x79)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

}
