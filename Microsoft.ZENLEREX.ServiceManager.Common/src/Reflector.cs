/*
 * Invokes a non-public instance method by name. The overload is chosen from the runtime types of
 * the supplied arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.ZENLEREX.ServiceManager.Common
{
    public static class Reflector
    {
        public static object CallPrivateMethod(this object callingInstance, object instance, string methodName, object[] parameters)
        {
            // The lookup uses instance, not callingInstance. Private methods declared on a base
            // class are not found.
            var method = instance.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic, null,
                GetParametersTypes(parameters), null);

            if (method == null)
            {
                throw new InvalidOperationException(string.Format("Method '{0}' not found", methodName));
            }

            // Exceptions thrown inside the target method arrive wrapped in a
            // TargetInvocationException.
            return method.Invoke(instance, parameters);
        }

        private static Type[] GetParametersTypes(object[] parameters)
        {
            var types = new List<Type>();

            if (parameters != null && parameters.Length > 0)
            {
                // A null element throws here, so every argument must be non-null. A null or empty
                // array selects a parameterless overload.
                types.AddRange(parameters.Select(parameter => parameter.GetType()));
            }

            return types.ToArray();
        }
    }
}
