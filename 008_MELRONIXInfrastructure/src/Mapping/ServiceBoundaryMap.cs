/*
 * Converts objects between structurally matching types by reflection, so service and repository
 * layers can exchange look-alike shapes without hand-written mappers. Every public helper funnels
 * into ShapeMap.To, which returns null or an already-compatible object unchanged and otherwise
 * calls Map. Map tries, in order, direct assignment, enum-to-enum by numeric value, a collection
 * rebuild, a mirror object built through a constructor plus a property copy, and finally
 * Convert.ChangeType. It throws when none applies. A depth counter stops runaway recursion, and
 * matched property pairs are cached per source and destination type in a concurrent dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MELRONIX.Infrastructure.Mapping;

/// <summary>
/// Narrow typed bridge between the Application service boundary and the Domain mirror types.
/// </summary>
internal static class ServiceBoundaryMap
{
    /// <summary>
    /// ToDto and ToPersist behave identically; both are extension methods on any object and differ
    /// only in name at the call site.
    /// </summary>
    public static TTo ToDto<TTo>(this object source) => ShapeMap.To<TTo>(source);

    public static TTo ToPersist<TTo>(this object source) => ShapeMap.To<TTo>(source);

    /// <summary>
    /// A null source yields a new empty list rather than null; each element goes through To, so a
    /// null element becomes default(TTo).
    /// </summary>
    public static IReadOnlyList<TTo> ToDtoList<TTo>(System.Collections.Generic.IEnumerable<object>? source)
        => source?.Select(x => ShapeMap.To<TTo>(x)).ToList() ?? new List<TTo>();

    public static IReadOnlyList<TTo> ToPersistList<TTo>(System.Collections.Generic.IEnumerable<object>? source)
        => source?.Select(x => ShapeMap.To<TTo>(x)).ToList() ?? new List<TTo>();

    /// <summary>
    /// Awaits the generated repository task without blocking and maps its result.
    /// </summary>
    public static async System.Threading.Tasks.Task<TTo?> MapRepoAsync<TTo>(System.Threading.Tasks.Task task)
    {
        // Awaiting first rethrows any failure of the repository task, so Result is read only from
        // a completed task; ConfigureAwait(false) lets the rest run without resuming on the
        // caller's context.
        await task.ConfigureAwait(false);
        // The parameter is a plain Task, so the result is read by reflection from the runtime
        // type's Result property; if that property is absent the value is null and default is
        // returned.
        return ShapeMap.To<TTo>(task.GetType().GetProperty(nameof(System.Threading.Tasks.Task<object>.Result))?.GetValue(task));
    }
}

internal static class ShapeMap
{
    private const System.Reflection.BindingFlags PropertyFlags =
        System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
        System.Reflection.BindingFlags.IgnoreCase;

    private const int MaximumDepth = 32;

    public static TTo To<TTo>(object? source)
    {
        // A null source returns default(TTo): null for reference types, a zero value for value
        // types.
        if (source is null)
        {
            return default!;
        }

        // An object that is already a TTo is returned as the same instance, not copied; for
        // example, a List<int> asked for as IEnumerable<int> comes back as the original list.
        if (source is TTo direct)
        {
            return direct;
        }

        // Mapping starts at depth 0; the cast unboxes the result when TTo is a value type.
        return (TTo)Map(source, typeof(TTo), 0)!;
    }

    /// <summary>
    /// As with the list helpers above, a null source gives an empty result, here an empty array.
    /// </summary>
    public static System.Collections.Generic.IReadOnlyList<TTo> ToList<TTo>(
        System.Collections.Generic.IEnumerable<object> source)
        => source?.Select(To<TTo>).ToList() ?? (IReadOnlyList<TTo>)Array.Empty<TTo>();

    /// <summary>
    /// Couples a readable source property with a writable destination property of the same name,
    /// compared ignoring case; built once per type pair and cached.
    /// </summary>
    private readonly struct PropertyPair
    {
        public PropertyPair(
            System.Reflection.PropertyInfo source,
            System.Reflection.PropertyInfo destination)
        {
            Source = source;
            Destination = destination;
            // Computed once so CopyProperties knows whether a null may be written: true for string
            // or int?, false for int, whose existing value is then left alone.
            DestinationAcceptsNull = !destination.PropertyType.IsValueType
                || Nullable.GetUnderlyingType(destination.PropertyType) != null;
        }

        public System.Reflection.PropertyInfo Source { get; }

        public System.Reflection.PropertyInfo Destination { get; }

        public bool DestinationAcceptsNull { get; }
    }

    /// <summary>
    /// Key for the property-pair cache; two keys are equal when both Type references match.
    /// </summary>
    private readonly struct ShapeKey : System.IEquatable<ShapeKey>
    {
        public ShapeKey(System.Type sourceType, System.Type destinationType)
        {
            SourceType = sourceType;
            DestinationType = destinationType;
        }

        public System.Type SourceType { get; }

        public System.Type DestinationType { get; }

        public bool Equals(ShapeKey other)
            => SourceType == other.SourceType && DestinationType == other.DestinationType;

        public override bool Equals(object? obj) => obj is ShapeKey other && Equals(other);

        /// <summary>
        /// Combines the two type hashes with a multiplier, so (A, B) and (B, A) usually hash
        /// differently.
        /// </summary>
        public override int GetHashCode() => (SourceType.GetHashCode() * 397) ^ DestinationType.GetHashCode();
    }

    /// <summary>
    /// Recursive core; the checks below run in order and the first that applies wins.
    /// </summary>
    private static object? Map(object? source, System.Type destinationType, int depth)
    {
        if (source is null)
        {
            return null;
        }

        // Depth starts at 0 and throws at 33, so at most 33 nested levels are mapped; a source
        // graph that refers back to itself keeps nesting until this throws.
        if (depth > MaximumDepth)
        {
            throw new InvalidOperationException(
                $"ShapeMap exceeded the maximum mapping depth of {MaximumDepth} while mapping to " +
                $"'{destinationType.FullName}'. Mirror shapes must not be cyclic.");
        }

        var sourceType = source.GetType();
        // Nullable destinations are compared by their underlying type: an int going to int? finds
        // int assignable, and the boxed int is returned and stored in the int? slot.
        var targetType = Nullable.GetUnderlyingType(destinationType) ?? destinationType;

        if (targetType.IsAssignableFrom(sourceType))
        {
            return source;
        }

        // Enums convert by numeric value, not name: a source member with value 2 becomes the
        // destination member with value 2, or an unnamed value 2 if none has it.
        if (targetType.IsEnum && sourceType.IsEnum)
        {
            return Enum.ToObject(targetType, Convert.ChangeType(source, Enum.GetUnderlyingType(sourceType)));
        }

        // Collections are tried before mirror objects, so a List<T> destination is rebuilt element
        // by element rather than treated as an object with properties.
        if (TryMapCollection(source, destinationType, depth, out var mappedCollection))
        {
            return mappedCollection;
        }

        if (TryMapMirror(source, targetType, depth, out var mappedObject))
        {
            return mappedObject;
        }

        // Last resort for scalars, such as an int to a long or the string "12" to a long giving
        // 12; Convert.ChangeType throws when the specific value cannot be converted.
        if (typeof(IConvertible).IsAssignableFrom(sourceType) &&
            typeof(IConvertible).IsAssignableFrom(targetType))
        {
            return Convert.ChangeType(source, targetType);
        }

        throw new InvalidOperationException(
            $"ShapeMap cannot map '{sourceType.FullName}' to '{destinationType.FullName}'. " +
            "The Persistence and Application shapes must stay structurally identical.");
    }

    /// <summary>
    /// Rebuilds any non-string enumerable source as a List&lt;T&gt; of the destination's element
    /// type, then returns that list or copies it into an array.
    /// </summary>
    private static bool TryMapCollection(
        object source,
        System.Type destinationType,
        int depth,
        out object? mapped)
    {
        mapped = null;
        // Strings enumerate as chars, so without this check a string headed for a char[]
        // destination would be split into characters.
        if (source is string)
        {
            return false;
        }

        var elementType = GetElementType(destinationType);
        if (elementType is null || !(source is System.Collections.IEnumerable sourceCollection))
        {
            return false;
        }

        var destinationList = typeof(System.Collections.Generic.List<>).MakeGenericType(elementType);
        var destinationIsArray = destinationType.IsArray;
        // The destination must be an array or a type that a List<T> fits into, such as
        // IEnumerable<T>, IReadOnlyList<T> or List<T>; other generic collections fall through to
        // the later steps.
        if (!destinationIsArray && !destinationType.IsAssignableFrom(destinationList))
        {
            return false;
        }

        var list = (System.Collections.IList)Activator.CreateInstance(destinationList)!;
        foreach (var item in sourceCollection)
        {
            // Each element is mapped recursively one level deeper, so lists of mirror objects are
            // converted item by item.
            list.Add(Map(item, elementType, depth + 1));
        }

        if (!destinationIsArray)
        {
            mapped = list;
            return true;
        }

        // The array is sized from the finished list; three source items give a three-element
        // array.
        var array = Array.CreateInstance(elementType, list.Count);
        list.CopyTo(array, 0);
        mapped = array;
        return true;
    }

    /// <summary>
    /// Builds a new instance of a concrete class or record whose shape mirrors the source,
    /// preferring a public parameterless constructor.
    /// </summary>
    private static bool TryMapMirror(
        object source,
        System.Type destinationType,
        int depth,
        out object? mapped)
    {
        mapped = null;

        if (!IsMirrorCandidate(destinationType))
        {
            return false;
        }

        // Properties are copied at the same depth because CopyProperties adds one level for each
        // nested value it maps.
        if (destinationType.GetConstructor(System.Type.EmptyTypes) is not null)
        {
            var target = Activator.CreateInstance(destinationType)!;
            CopyProperties(source, target, depth);
            mapped = target;
            return true;
        }

        var sourceType = source.GetType();

        // Otherwise public constructors are tried from most parameters to fewest. For a record
        // Point(int X, int Y) and a source with readable x and y properties, both arguments are
        // filled from those values, matched by name ignoring case.
        foreach (var constructor in destinationType.GetConstructors(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)
                     .OrderByDescending(c => c.GetParameters().Length))
        {
            var constructorParameters = constructor.GetParameters();
            var arguments = new object?[constructorParameters.Length];
            var complete = true;

            for (var index = 0; index < constructorParameters.Length; index++)
            {
                var parameterName = constructorParameters[index].Name;
                var sourceProperty = parameterName is null
                    ? null
                    : sourceType.GetProperty(
                        parameterName,
                        System.Reflection.BindingFlags.Instance |
                        System.Reflection.BindingFlags.Public |
                        System.Reflection.BindingFlags.IgnoreCase);
                // One unmatched parameter rejects the whole constructor and the loop moves on; if
                // no constructor matches, false is returned and Map falls through to the
                // conversion step.
                if (sourceProperty is null || !sourceProperty.CanRead)
                {
                    complete = false;
                    break;
                }

                arguments[index] = Map(
                    sourceProperty.GetValue(source),
                    constructorParameters[index].ParameterType,
                    depth + 1);
            }

            if (!complete)
            {
                continue;
            }

            var instance = constructor.Invoke(arguments);
            // Settable properties are copied after construction too, so constructor values may be
            // set again and any extra writable properties are filled.
            CopyProperties(source, instance, depth);
            mapped = instance;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Walks the cached property pairs and maps each non-null value to its destination property
    /// type, one level deeper.
    /// </summary>
    private static void CopyProperties(object source, object destination, int depth)
    {
        foreach (var pair in GetPropertyPairs(source.GetType(), destination.GetType()))
        {
            var value = pair.Source.GetValue(source);
            // A null source value is written only where the destination accepts null; a
            // non-nullable value type keeps whatever value construction gave it.
            if (value is null)
            {
                if (pair.DestinationAcceptsNull)
                {
                    pair.Destination.SetValue(destination, null);
                }

                continue;
            }

            pair.Destination.SetValue(destination, Map(value, pair.Destination.PropertyType, depth + 1));
        }
    }

    /// <summary>
    /// Computed once per source and destination type pair and reused; under concurrent first use
    /// the factory may run more than once, but each run builds an equivalent array.
    /// </summary>
    private static PropertyPair[] GetPropertyPairs(System.Type sourceType, System.Type destinationType)
        => PropertyPairCache.GetOrAdd(new ShapeKey(sourceType, destinationType), key =>
        {
            var pairs = new System.Collections.Generic.List<PropertyPair>();
            foreach (var destinationProperty in key.DestinationType.GetProperties(PropertyFlags))
            {
                // Destination properties without a setter are skipped.
                if (!destinationProperty.CanWrite)
                {
                    continue;
                }

                // Matching uses names only, ignoring case; the property types may differ because
                // Map converts each value later.
                var sourceProperty = key.SourceType.GetProperty(
                    destinationProperty.Name,
                    PropertyFlags);

                if (sourceProperty is null || !sourceProperty.CanRead)
                {
                    continue;
                }

                pairs.Add(new PropertyPair(sourceProperty, destinationProperty));
            }

            return pairs.ToArray();
        });

    /// <summary>
    /// Shared by all threads; no code here removes entries, so it holds one entry for each distinct
    /// type pair mapped.
    /// </summary>
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<ShapeKey, PropertyPair[]> PropertyPairCache =
        new System.Collections.Concurrent.ConcurrentDictionary<ShapeKey, PropertyPair[]>();

    /// <summary>
    /// Finds the element type of a destination collection, or returns null when the type is not
    /// treated as one.
    /// </summary>
    private static System.Type? GetElementType(System.Type type)
    {
        if (type == typeof(string))
        {
            return null;
        }

        if (type.IsArray)
        {
            return type.GetElementType();
        }

        // Enumerable generic types with exactly one type argument count as collections: List<Foo>
        // or IReadOnlyList<Foo> gives Foo, while Dictionary<K, V>, with two arguments, gives null.
        if (type.IsGenericType && typeof(System.Collections.IEnumerable).IsAssignableFrom(type))
        {
            var arguments = type.GetGenericArguments();
            if (arguments.Length == 1)
            {
                return arguments[0];
            }
        }

        return null;
    }

    /// <summary>
    /// Decides whether TryMapMirror may build a destination type; scalar-like types are excluded so
    /// they reach the conversion step instead.
    /// </summary>
    private static bool IsMirrorCandidate(System.Type type)
    {
        if (type == typeof(string) || type.IsPrimitive || type.IsEnum)
        {
            return false;
        }

        if (type == typeof(decimal) || type == typeof(DateTime) || type == typeof(DateTimeOffset) ||
            type == typeof(TimeSpan) || type == typeof(Guid))
        {
            return false;
        }

        // Abstract classes and interfaces cannot be instantiated, so they are rejected here.
        return !type.IsAbstract && !type.IsInterface;
    }
}
