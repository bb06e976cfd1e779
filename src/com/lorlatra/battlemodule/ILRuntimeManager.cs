/*
 * Finds a type by name across every loaded assembly and invokes a chain of methods on it by
 * reflection. Each instance step runs on the value the previous step returned.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 按类名和方法名调用逻辑层的方法(逻辑代码和这里编在一起，直接反射调用)。
    /// </summary>
    public class ILRuntimeManager : MonoBehaviour
    {
        /// <summary>
        /// 依次调 typeName 上的方法；实例方法调在上一步的返回值上。
        /// </summary>
        public static object Invoke(string typeName, InvokeStack[] stacks)
        {
            Type type = null;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // GetType needs the namespace-qualified name, and the first assembly that has the
                // type wins.
                type = assembly.GetType(typeName);
                if (type != null) break;
            }
            if (type == null)
            {
                Debug.LogError("ILRuntimeManager: no type " + typeName);
                return null;
            }
            object result = null;
            foreach (InvokeStack stack in stacks)
            {
                BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (stack.invokeType == InvokeType.Static ? BindingFlags.Static : BindingFlags.Instance);
                // Lookup is by name only, so an overloaded name throws AmbiguousMatchException.
                // Once a step returns non-null, later steps, static ones included, are looked up
                // on that object's runtime type.
                MethodInfo method = (result != null ? result.GetType() : type).GetMethod(stack.Name, flags);
                result = method.Invoke(stack.invokeType == InvokeType.Static ? null : result, stack.args);
            }
            return result;
        }
    }
}
