/*
 * Exposes the assembly containing this class through an instance method.
 */
using System.Reflection;

namespace ASTRO.RadioFeatures.Constraints
{
    public class AssemblyHelper
    {
        public Assembly GetAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }
    }
}
