/*
 * Deep-copies an item by reflection. Clone starts a recursive walk with a map keyed by object
 * identity from each visited object to its copy. Copy returns null, strings, primitives and enums
 * as they are, and copies arrays element by element. Every other object is shallow-copied, and
 * then each instance field, through the whole base-class chain, is replaced with a copy of its
 * value. The shared map gives an object reached twice a single copy and lets cycles end.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// An item that makes deep copies of itself.
    /// </summary>
    /// <typeparam name="T">The item's own type.</typeparam>
    [Serializable]
    public abstract class CloneableItem<T>
    {
        #region Privates
        /// <summary>
        /// MemberwiseClone is protected on object, so it is reached through reflection and looked
        /// up once per closed generic type.
        /// </summary>
        private static readonly MethodInfo s_memberwiseClone =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        #endregion

        #region Clone
        /// <summary>
        /// Creates a deep copy: equal values, sharing no object with this item.
        /// </summary>
        /// <returns>The copy.</returns>
        public T Clone()
        {
            // The reference comparer keeps two distinct objects apart even when their Equals
            // override calls them equal.
            return (T)CloneableItem<T>.Copy(this, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
        }

        private static object Copy(object source, Dictionary<object, object> copies)
        {
            object copy;
            if (source == null || source is string || source.GetType().IsPrimitive || source.GetType().IsEnum)
            {
                return source;
            }
            if (copies.TryGetValue(source, out copy))
            {
                return copy;
            }
            Array array = source as Array;
            if (array != null)
            {
                Array arrayCopy = (Array)array.Clone();
                // The array is registered before its elements are copied, so an element that leads
                // back to the array gets this copy instead of recursing forever.
                copies[source] = arrayCopy;
                for (int i = 0; i < array.Length; i++)
                {
                    arrayCopy.SetValue(CloneableItem<T>.Copy(array.GetValue(i), copies), i);
                }
                return arrayCopy;
            }
            copy = s_memberwiseClone.Invoke(source, null);
            // Registering before the fields are walked handles cycles in the same way as for
            // arrays.
            copies[source] = copy;
            for (Type type = source.GetType(); type != null; type = type.BaseType)
            {
                // DeclaredOnly together with the BaseType loop asks each class level for its own
                // fields once. Private fields of base classes are only returned by their declaring
                // type.
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(copy, CloneableItem<T>.Copy(field.GetValue(source), copies));
                }
            }
            return copy;
        }
        #endregion
    }
}
