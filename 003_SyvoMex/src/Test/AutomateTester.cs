/*
 * Runs a type's public methods as tests on one instance and reports each result through the Tracer
 * singleton. Every public method found by reflection is invoked with no arguments unless its name
 * is one of four Object methods, and that includes inherited, static and property-getter methods.
 * A true return counts as a pass. The run fails if any call returns false or throws, and the
 * elapsed time is reported after the loop.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace SyvoMex.Test
{
    public class AutomateTester
    {
        public static bool testObject(Type type)
        {
            #region Tools and Logs
            Stopwatch sw = new Stopwatch(); sw.Start();

            #endregion

            bool globalResult = true;

            MethodInfo[] methods = type.GetMethods();
            // The type needs a public parameterless constructor; a throw here is outside the try
            // and leaves testObject.
            var instance = Activator.CreateInstance(type);

            Tracer.getInstance().Report(type);
            foreach(var method in methods)
            {
                var func = method.Name;

                //Exclude Object method
                if (!isObjectFunction(func))
                {
                    try
                    {
                        object[] parametersArray = new object[] { };
                        var result = method.Invoke(instance, parametersArray);

                        // A method that needs arguments or does not return bool throws here; it is
                        // then reported as failed and fails the whole run.
                        globalResult &= (bool)result;

                        Tracer.getInstance().ReportTestresult(func, (bool)result, null);
                    }
                    catch (Exception e)
                    {
                        globalResult = false;
                        Tracer.getInstance().ReportTestresult(func, false, e);
                    }
                }
            }

            sw.Stop();
            Tracer.getInstance().ReportTiming(type, sw);
            return globalResult;
        }

        /// <summary>
        /// Matches by name only, so any method named ToString, Equals, GetHashCode or GetType is
        /// skipped, whatever its signature.
        /// </summary>
        public static bool isObjectFunction(string methodname)
        {
            if (methodname.Equals("ToString") || methodname.Equals("Equals")
                || methodname.Equals("GetHashCode") || methodname.Equals("GetType"))
            {
                return true;
            }
            return false;
        }
    }
}
