/*
 * Scans an Applications subfolder of the current directory for plug-in assemblies and creates each
 * AllLib subclass that has a public parameterless constructor, giving it the owner as host. For
 * each task it builds two flag arrays of length AllMessage.MsgCodeSpan, one marking the message
 * codes the task produces and one marking the codes it consumes. The task and both arrays go into
 * the three caller lists at the same index. GetLoadableTypes is also used by the device loader.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;
using GALRIVIO.SystemFramework;

namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// Load library from dynamic link library (dll)
    /// </summary>
    public class ApplicationLoader
    {
        public static bool LoadApplications(ISystemCall Owner, List<AllLib> Applications, List<Int32[]> Applications_Prod, List<Int32[]> Applications_Eat)
        {
            // Only the task list is cleared here, so the caller must empty the two flag lists
            // first or their indexes stop matching the tasks.
            Applications.Clear();

            //the interface for it
            Type Type_ITask = typeof(AllLib);

            //the directories that contains our dlls
            String PathApp = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "Applications" + Path.DirectorySeparatorChar;

            //search all dlls
            String[] FileEntries = Directory.Exists(PathApp) ? Directory.GetFiles(PathApp, "*.dll") : new String[0];
            //by using reflection, instantiate all the application....
            foreach (String Filename in FileEntries)
            {
                // Stays null when LoadFrom throws, which skips the type scan for that file.
                Assembly assembly = null;
                try
                {
                    assembly = Assembly.LoadFrom(Filename);
                }
                catch
                {
                    Trace.WriteLine("Exception loading assembly " + Filename);
                }
                //loaded an assembly
                if (assembly != null)
                {
                    // If some types in an assembly fail to load, the types that did load are still
                    // scanned.
                    foreach (Type type in GetLoadableTypes(assembly, Filename))
                    {
                        // Abstract subclasses pass this test; Invoke then throws for them, and the
                        // catch below skips them.
                        if (Type_ITask.IsAssignableFrom(type) && type.IsClass)
                        {
                            if (type.ToString() != typeof(AllLib).ToString())
                            {
                                // An empty type array matches only a public parameterless
                                // constructor; types without one are skipped silently.
                                ConstructorInfo CI = type.GetConstructor(new Type[0]);
                                if (CI != null)
                                {
                                    try
                                    {
                                        AllLib task = (AllLib)CI.Invoke(new object[0]);
                                        //a valid AllLib !!!
                                        if (task != null)
                                        {
                                            //Now! let's convert the production matrix to bit-map
                                            Int32[] msg_prod = new Int32[AllMessage.MsgCodeSpan];
                                            Int32[] msg_prod_org = task.MessageProduced;
                                            for (Int32 j = 0; j < msg_prod_org.Length; j++)
                                            {
                                                // Each code must lie in 0 to MsgCodeSpan - 1, or the
                                                // index throws and the task is skipped; for example,
                                                // produced codes {3, 3, 7} set slots 3 and 7 to 1.
                                                msg_prod[msg_prod_org[j]] = 1;
                                            }

                                            //Now! let's convert the consumption matrix to bit-map
                                            Int32[] msg_eat = new Int32[AllMessage.MsgCodeSpan];
                                            Int32[] msg_eat_org = task.MessageEaten;
                                            for (Int32 j = 0; j < msg_eat_org.Length; j++)
                                            {
                                                msg_eat[msg_eat_org[j]] = 1;
                                            }

                                            //everything is ok
                                            task.Host = Owner;
                                            // The three lists are appended together, so index i in
                                            // each refers to the same task.
                                            Applications.Add(task);
                                            Applications_Prod.Add(msg_prod);
                                            Applications_Eat.Add(msg_eat);
                                            // Name throws unless the subclass overrides it; the
                                            // catch then traces a constructor error, though the
                                            // task is already in all three lists.
                                            Trace.WriteLine("Register Application " + task.Name, "SystemHost");
                                        }
                                    }
                                    catch
                                    {
                                        Trace.WriteLine("Exception constructor application " + type.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns true even when the folder is missing or nothing loads.
            return true;
        }

        internal static Type[] GetLoadableTypes(Assembly assembly, String Filename)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                Trace.WriteLine("Exception loading types from " + Filename);
                // Types that failed to load appear as null entries in e.Types and are filtered
                // out.
                return Array.FindAll(e.Types, t => t != null);
            }
        }

    }
}
