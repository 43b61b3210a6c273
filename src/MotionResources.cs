using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Reflection;

namespace Ellalin.Metrology.Motion.Interfaces
{
	///<summary>
	///This is a singleton class
	///that embeds access to the different resource managers for the different resource bundles.
	///</summary>
    public sealed class MotionResources
    {
		// a list of managers whose key is its name 
       private static SortedList<string, ResourceManager> managers = new SortedList<string, ResourceManager>();

		///<summary>
		///Constructs a resource manager for the specified base. 
		///</summary>
        private MotionResources()
        { 
        }

		///<summary>
		/// Returns the string value for the specified name within the resource manager.
		///</summary>
        public static string GetString(string baseName, string name)
        {

			// Managers are cached by base name; the first caller's assembly decides where that
			// bundle is loaded from for every later caller. The shared SortedList is locked
			// around check, add and lookup.
			lock (managers)
			{
				if (!managers.ContainsKey(baseName))
				{
					// get the caller's assembly
					ResourceManager manager =
						new ResourceManager(baseName, Assembly.GetCallingAssembly());
					managers.Add(baseName, manager);
				}
				// ResourceManager.GetString returns null when the name is absent from the bundle.
				return managers[baseName].GetString(name);
			}
        }
    }
}
