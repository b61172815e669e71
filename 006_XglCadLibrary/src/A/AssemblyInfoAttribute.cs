/*
 * Declares an assembly-only attribute whose single string argument is accepted but not stored.
 */
namespace A
{
	using System;
	using System.Reflection;
    using System.Security.Permissions;
    using System.Windows.Forms;

 
    [AttributeUsage(AttributeTargets.Assembly, Inherited=false)]
	internal class AssemblyInfoAttribute : Attribute
	{
		public AssemblyInfoAttribute(string str)
		{
		}
	}
}
