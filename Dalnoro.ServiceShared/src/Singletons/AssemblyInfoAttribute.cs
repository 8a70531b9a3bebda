/*
 * Declares an attribute taking one string argument that it does not store.
 */
using System;

namespace Singletons
{
    class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }


    }
}
