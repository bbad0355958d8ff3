using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;

namespace GALRIVIO.SystemFramework
{
    /// <summary>
    /// Load library from dynamic link library (dll)
    /// </summary>
    public class DeviceLoader
    {
        /// <summary>
        /// Load libraries from dll files
        /// </summary>
        /// <param name="Owner">The task inside ExecutionCore.dll</param>
        /// <param name="Devices">collection of ITask</param>
        /// <param name="Devices_Prod">collection of Task's producer</param>
        /// <param name="Devices_Eat">collection of Task's customer</param>
        /// <returns></returns>
        public static bool LoadDevices(ISystemCall Owner, List<AllLib> Devices, List<Int32[]> Devices_Prod, List<Int32[]> Devices_Eat)
        {
            // Only the task list is cleared here; the producer and consumer lists keep their old
            // entries, so callers must clear them to keep the three lists aligned by index.
            Devices.Clear();

            //first try to find from installation
            if (!_LoadDevices(Owner, Devices, Devices_Prod, Devices_Eat, Directory.GetCurrentDirectory()))
            {
                // If the first folder fails, the Devices subfolder is never searched.
                return false;
            }

            //second, look at the current subfolder
            if (!_LoadDevices(Owner, Devices, Devices_Prod, Devices_Eat, Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + "Devices" + Path.DirectorySeparatorChar))
            {
                // Plug-ins found in the installation folder stay registered even when this second
                // pass fails.
                return false;
            }

            // A type present in both folders is instantiated and registered twice, since no
            // duplicate check is made across passes.
            return true;
        }

        /// <summary>
        /// Private function doing the actual work (given directory location for plugins)
        /// </summary>
        /// <param name="Owner"></param>
        /// <param name="Devices"></param>
        /// <param name="Devices_Prod"></param>
        /// <param name="Devices_Eat"></param>
        /// <param name="PathA"></param>
        /// <returns></returns>
        public static bool _LoadDevices(ISystemCall Owner, List<AllLib> Devices, List<Int32[]> Devices_Prod, List<Int32[]> Devices_Eat, string PathA)
        {
            //the interface for it
            Type Type_ITask = typeof(AllLib);

            //search all dlls
            string[] FileEntries;
            try
            {
                FileEntries = Directory.GetFiles(PathA, "*.dll");
            }
            catch
            {
                Trace.WriteLine("Exception listing folder " + PathA);
                return false;
            }

            //by using reflection, instantiate all the devices....
            foreach (string Filename in FileEntries)
            {
                // Stays null when loading fails, which skips the type scan below for that file.
                Assembly assembly = null;
                try
                {
                    // The search pattern can also match extensions that merely start with ".dll",
                    // so only an exact ".dll" extension is loaded; the test is case sensitive.
                    if (Path.GetExtension(Filename) != ".dll")
                        continue;
                    // A missing PathA never reaches this point, because the folder listing above
                    // fails first and returns false.
                    assembly = Assembly.LoadFrom(Filename);
                }
                catch
                {
                    // A file that fails to load is only traced, and the scan goes on with the next
                    // file.
                    Trace.WriteLine("Exception loading assembly " + Filename);
                }
                //loaded an assembly
                if (assembly != null)
                {
                    // GetTypes can throw when a dependent type fails to load; in that case only
                    // the types that did load are scanned.
                    foreach (Type type in ApplicationLoader.GetLoadableTypes(assembly, Filename))
                    {
                        // Abstract subclasses also pass this test; they are dropped later when
                        // Invoke throws.
                        if (Type_ITask.IsAssignableFrom(type) && type.IsClass)
                        {
                            // Skips the base class itself, comparing by full type name.
                            if (type.ToString() != typeof(AllLib).ToString())
                            {
                                // Only types with a public parameterless constructor can be
                                // registered.
                                ConstructorInfo CI = type.GetConstructor(new Type[0]);
                                if (CI != null)
                                {
                                    try
                                    {
                                        // Any exception from the plug-in constructor, or from the
                                        // code-to-bitmap conversion below, is traced and the type
                                        // is skipped without partial registration.
                                        AllLib task = (AllLib)CI.Invoke(new object[0]);
                                        //a valid AllLib !!!
                                        if (task != null)
                                        {
                                            //Now! let's convert the production matrix to bit-map
                                            Int32[] msg_prod = new Int32[AllMessage.MsgCodeSpan];
                                            // Each code must lie in 0 to MsgCodeSpan - 1, or the
                                            // index throws and the task is skipped; with the span
                                            // of 4096, code 4096 is rejected.
                                            Int32[] msg_prod_org = task.MessageProduced;
                                            for (Int32 j = 0; j < msg_prod_org.Length; j++)
                                            {
                                                // Duplicate codes just set the same slot to 1 again.
                                                msg_prod[msg_prod_org[j]] = 1;
                                            }

                                            //Now! let's convert the consumption matrix to bit-map
                                            Int32[] msg_eat = new Int32[AllMessage.MsgCodeSpan];
                                            Int32[] msg_eat_org = task.MessageEaten;
                                            for (Int32 j = 0; j < msg_eat_org.Length; j++)
                                            {
                                                // Consumption codes follow the same range rule as
                                                // production codes.
                                                msg_eat[msg_eat_org[j]] = 1;
                                            }

                                            //everything is ok
                                            task.Host = Owner;
                                            // The three lists are appended together so index i in
                                            // each refers to the same task.
                                            Devices.Add(task);
                                            Devices_Prod.Add(msg_prod);
                                            Devices_Eat.Add(msg_eat);
                                            // Reading Name throws for tasks that keep the AllLib
                                            // default, which discards the task even after it was
                                            // added above.
                                            Trace.WriteLine("Register Device " + task.Name, "SystemHost");
                                        }
                                    }
                                    catch
                                    {
                                        Trace.WriteLine("Exception constructor device " + type.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Always true once the folder listing succeeded, even when no plug-in loaded.
            return true;
        }

    }
}
