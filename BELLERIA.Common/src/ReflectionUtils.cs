#region Imports

using System;
using System.Diagnostics;
using System.Reflection;

#endregion

namespace BELLERIA.Common
{
    /// <summary>
    /// Reflection helpers
    /// </summary>
    public static class ReflectionUtils
    {
        /// <summary>
        /// SetProperty method
        /// </summary>
        /// <param name="source">source object</param>
        /// <param name="value">new value</param>
        /// <param name="propertyName">name of the property</param>
        /// <param name="raiseError">raise error determines if this method must
        /// raise an error (throw) in case of a failure</param>
        /// <returns>true if successful other wise false</returns>
        public static bool SetProperty(object source, string propertyName, object value, bool raiseError)
        {
            // Stays false only when an exception is caught and swallowed, so false always means
            // the assignment failed and raiseError was off.
            bool retVal = false;
            try
            {
                // GetProperty returns null when no public instance property has this name, and an
                // ambiguous match throws into the catch below.
                PropertyInfo prop = source.GetType().GetProperty(propertyName);
                
                // This tests the name, not the found property, so an unknown name reaches SetValue
                // on a null prop and fails through the catch.
                if (propertyName != null)
                {
                    // Convert.ChangeType needs the value to implement IConvertible for a differing
                    // target type, and a null value is only accepted for reference property types.
                    prop.SetValue(source, Convert.ChangeType(value, prop.PropertyType), null);
                }
                
                retVal = true;
            }
            catch
            {
                // A bare throw keeps the original exception and stack trace rather than wrapping
                // it.
                if (raiseError) throw;
            }
            return retVal;
        }

        /// <summary>
        /// Get the property value for the specified
        /// object on the specified property. 
        /// </summary>
        /// <param name="source">object of which propery value to be extracted</param>
        /// <param name="propertyName">name of the property of the source object</param>
        /// <param name="raiseError">raise error determines if this method must
        /// raise an error (throw) in case of a failure</param>
        /// <returns>Property Value as an Object</returns>
        public static object GetProperty(object source, 
            string propertyName,
            bool raiseError)
        {
            // BindingFlags.GetProperty alone, with no Instance or Public flag, is handed to
            // InvokeMember unchanged.
            return GetProperty(source, propertyName, 
                BindingFlags.GetProperty, 
                null, 
                raiseError);
        }

        /// <summary>
        /// Method or property is dynamically called upon the specified object
        /// and a value is returned - Note arguments can be passed. The 
        /// BindingFlags give you some control over lookup on what is being called
        /// If passed a Method you must pass BindingFlags.InvokeMethod.
        /// </summary>
        /// <param name="source">object of which propery to be called</param>
        /// <param name="propertyName">name of the method/property to be called of the source object</param>
        /// <param name="flags">Additional flags to identify what your source object
        /// property or method is will be passed on the call to .NET to 
        /// further bind(in .NET this is BindingFlags). 
        /// To call .NET methods you must specify BindingFlags.InvokeMethod
        /// for properties you would specify BindingFlags.GetProperty. </param>
        /// <param name="args">Array of objects. For method calls this is
        /// the array arguments that are passed on call</param>
        /// <param name="raiseError">raise error determines if this method must
        /// raise an error (throw) in case of a failure</param>
        /// <returns>object (cast as necessary)</returns>
        public static object GetProperty(object source,
            string propertyName,
            BindingFlags flags,
            object[] args,
            bool raiseError)
        {
            object retVal = null;
            
            // A null source returns null even when raiseError is set, so callers cannot tell it
            // apart from a property whose value is null.
            if (source == null)
            {
                return retVal;
            }
            
            try
            {
                try
                {
                    // Trimming lets names read from text with stray spaces still bind.
                    retVal = source.GetType().InvokeMember(
                        propertyName.Trim(),
                        flags,
                        null,
                        source,
                        args);

                }
                catch (Exception ex)
                {
                    //against breaking the process
                    Debug.WriteLine(ex.Message);

                    //check if this is a Method with a matching number of arguments if so rerun as method
                    MethodInfo method = getMethodByName(source, propertyName.Trim(), args);
                    // When no method matches by name and argument count, method is null and this
                    // throws into the outer catch.
                    retVal = method.Invoke(source, args);
                }
            }
            catch (Exception ex)
            {
                if (raiseError)
                {
                    // The first exception from InvokeMember is only written to debug output, so
                    // the wrapped inner exception comes from the method fallback.
                    throw new Exception("GetProperty error", ex);
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// return MethodInfo by method name
        /// (overload dues to having or not having parameters
        /// </summary>
        /// <param name="source">source object</param>
        /// <param name="method">name of the method to be returned specified in the list of MethodsInfo[]</param>
        /// <param name="args">method arguments</param>
        /// <returns>found of the method to invoke on</returns>
        private static MethodInfo getMethodByName(
            object source, string method, object[] args)
        {
            //* pass empty args if args null so it matches length
            if (args == null)
            {
                // Null args are counted as zero arguments, so only parameterless methods can
                // match.
                args = new object[0];
            }

            // The match ignores case, and the first method returned by GetMethods with the right
            // count wins. Overloads with the same count are not told apart by parameter type.
            method = method.ToLower();
            
            MethodInfo[] methods = source.GetType().GetMethods();
            foreach (MethodInfo mi in methods)
            {
                // ToLower uses the current culture, so results can vary with the thread culture
                // for some letters.
                if (mi.Name.ToLower() == method
                    //where # of params matches
                    && mi.GetParameters().Length == args.Length)
                {
                    return mi;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Get the property value for the specified
        /// object on the specified property. 
        /// </summary>
        /// <param name="source">object of which propery value to be extracted</param>
        /// <param name="propertyName">name of the property of the source object</param>
        /// <param name="raiseError">raise error determines if this method must
        /// raise an error (throw) in case of a failure</param>
        /// <returns>Property Value as a string</returns>
        public static string GetStringProperty(object source,
            string propertyName,
            bool raiseError)
        {
            // Both a missing value and a failure with raiseError off give an empty string here.
            string retVal = string.Empty;
            object prop = GetProperty(source, propertyName, raiseError);
            
            if (prop != null)
            {
                retVal = prop.ToString();
            }
            
            return retVal;
        }
    }
}
