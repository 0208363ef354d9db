/*
 * Compares two objects of the same runtime type by reading each public property through reflection
 * and comparing the pairs of values one level deep. Enumerables, strings excepted, are compared
 * element by element in order. Every other value is converted with Convert.ChangeType and compared
 * with Equals in both directions. Any exception, including one from a null argument, is caught and
 * reported as not equal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SyvoMex.Tools.Equality
{
    public class ObjectEquality
    {
        public static bool ObjectEquals(object oFirst, object oSecond)
        {
            try
            {
                // Get the member's by type.
                if (!oFirst.GetType().Equals(oSecond.GetType()))
                {
                    return false;
                }

                // An indexed property, such as a list's indexer, makes GetValue throw, which ends
                // in false.
                var properties = oFirst.GetType().GetProperties();
                foreach (var property in properties)
                {
                    object propertyValue = property.GetValue(oFirst);
                    object value = property.GetValue(oSecond);

                    // Il y a deux variables non null, on vérifie l'équivalence
                    if ((propertyValue != null) || (value != null))
                    {
                        // Both values null counts as a match and the loop moves on; exactly one
                        // null returns false.
                        if ((propertyValue != null) && (value != null))
                        {
                            // Test si il s'agit d'un type primitif
                            if (typeof(System.IComparable).IsAssignableFrom(property.PropertyType) || property.PropertyType.IsPrimitive || property.PropertyType.IsValueType)
                            {
                                // Try catch sur conversion != car nécessite de caster le deuxième objet en celui du premier, ce qui est fort probablement voué à tomber en exception
                                if (!propertyValue.Equals(System.Convert.ChangeType(value, propertyValue.GetType())) || !value.Equals(System.Convert.ChangeType(propertyValue, value.GetType())))
                                {
                                    // Reached when either direction differs. For example, an int 5
                                    // against an int 5 converts 5 to Int32 and checks 5.Equals(5)
                                    // both ways, so it passes. A value that cannot be converted
                                    // throws and yields false.
                                    return false;
                                }
                            }
                            else if (typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                            {
                                // Strings never reach this branch because the IComparable test
                                // comes first; Cast lets any non-generic sequence be walked as
                                // objects.
                                IEnumerable<Object> xObjs = (propertyValue as IEnumerable).Cast<Object>();
                                IEnumerable<Object> yObjs = (value as IEnumerable).Cast<Object>();

                                // different length
                                if (xObjs.Count() != yObjs.Count())
                                {
                                    return false;
                                }

                                // Elements are paired by position, so {1,2} and {2,1} differ. An
                                // element that is null on one side only ends in false, through an
                                // exception or an unequal result.
                                for (int i = 0; i < xObjs.Count(); i++)
                                {
                                    Object x = xObjs.ElementAt(i);
                                    Object y = yObjs.ElementAt(i);
                                    if ((x == null) && (y == null))
                                    {
                                        continue;
                                    }
                                    if (!x.Equals(System.Convert.ChangeType(y, x.GetType())) || !y.Equals(System.Convert.ChangeType(x, y.GetType())))
                                    {
                                        return false; // clearly different
                                    }
                                }
                            }
                            else if (!propertyValue.Equals(System.Convert.ChangeType(value, propertyValue.GetType())) || !value.Equals(System.Convert.ChangeType(propertyValue, value.GetType())))
                            {
                                // Unless the values are IConvertible, ChangeType only accepts a
                                // value already of the target type. The test is then plain Equals,
                                // which compares references for classes without an override.
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // Reached when every property pair matched, so a type with no public properties
                // equals any other instance of itself.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
