/*
 * Serializes the search request DTOs, and the five enums they use, with MessagePack, writing each
 * object as a positional array. The resolver maps a requested type to a formatter through a
 * type-to-index lookup. It caches the answer per type in a static generic class, so each type's
 * formatter is built at most once. Object formatters fetch nested formatters from
 * options.Resolver, so nested members pass back through whatever resolver chain the options carry.
 * UxFilter is written as a two-element union of key and body that dispatches to UxFieldFilter or
 * UxFilterGroup. Deserializers accept shorter or longer arrays: missing positions keep their
 * defaults and extra ones are skipped.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168

#nullable enable

namespace MessagePack
{
    using System;
    using MessagePack;

    /// <summary>
    /// Resolver containing generated formatters.
    /// </summary>
    internal class GeneratedMessagePackResolver : global::MessagePack.IFormatterResolver
    {
        /// <summary>
        /// Private, so Instance below is the only instance this code creates.
        /// </summary>
        private GeneratedMessagePackResolver()
        {
        }
        
        /// <summary>
        /// Returns the cached formatter for T, or null when T is not one of the fourteen types in
        /// the lookup. In a composite resolver, a null answer lets the next resolver handle the
        /// type.
        /// </summary>
        public global::MessagePack.Formatters.IMessagePackFormatter<T>? GetFormatter<T>()
        {
            return FormatterCache<T>.Formatter;
        }

        /// <summary>
        /// Single shared resolver. It holds no per-call state, because all caching lives in the
        /// static FormatterCache&lt;T&gt; classes.
        /// </summary>
        public static readonly global::MessagePack.IFormatterResolver Instance = new GeneratedMessagePackResolver();

        /// <summary>
        /// The runtime runs this static constructor once for each closed T. The lookup and the
        /// formatter allocation therefore happen only on the first request for a given T, and every
        /// later call reads the stored field.
        /// </summary>
        static class FormatterCache<T>
        {
            internal static readonly global::MessagePack.Formatters.IMessagePackFormatter<T>? Formatter;

            static FormatterCache()
            {
                // Returns null for types outside the lookup, which leaves Formatter null for that
                // T.
                var f = GeneratedMessagePackResolverGetFormatterHelper.GetFormatter(typeof(T));
                if (f != null)
                {
                    // The cast matches because each lookup index creates a formatter whose type
                    // argument is exactly the key type.
                    Formatter = (global::MessagePack.Formatters.IMessagePackFormatter<T>)f;
                }
            }
        }

        private static class GeneratedMessagePackResolverGetFormatterHelper
        {
            /// <summary>
            /// Maps an exact Type to the switch index in GetFormatter. Dictionary lookup uses Type
            /// equality, so only these exact types match. For example, typeof(List&lt;UxFilter&gt;)
            /// or a subclass of UxFieldFilter finds no entry, and GetFormatter returns null for it.
            /// The capacity of 14 equals the number of entries.
            /// </summary>
            static readonly global::System.Collections.Generic.Dictionary<Type, int> lookup;

            static GeneratedMessagePackResolverGetFormatterHelper()
            {
                lookup = new global::System.Collections.Generic.Dictionary<Type, int>(14)
                {
                    {typeof(global::System.Collections.Generic.IList<global::PeltaZa.BL.DTO.Search.UxFieldSortOrder>), 0 },
                    {typeof(global::System.Collections.Generic.IList<global::PeltaZa.BL.DTO.Search.UxFilter>), 1 },
                    {typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumField), 2 },
                    {typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator), 3 },
                    {typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumOperator), 4 },
                    {typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType), 5 },
                    {typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection), 6 },
                    {typeof(global::PeltaZa.BL.DTO.Search.UxFilter), 7 },
                    {typeof(global::PeltaZa.BL.DTO.Search.UxFieldFilter), 8 },
                    {typeof(global::PeltaZa.BL.DTO.Search.UxFieldSortOrder), 9 },
                    {typeof(global::PeltaZa.BL.DTO.Search.UxFilterGroup), 10 },
                    {typeof(global::PeltaZa.BL.DTO.Search.UxPageRequest), 11 },
                    {typeof(global::PeltaZa.BL.DTO.Search.UxSearchCriteria), 12 },
                    {typeof(global::PeltaZa.BL.DTO.Search.UxSearchRequest), 13 },
                };
            }

            /// <summary>
            /// Creates a new formatter on every call. Callers reach it only through
            /// FormatterCache&lt;T&gt;, so each type gets one instance in practice. To add a type,
            /// give it a new index here and a matching case below.
            /// </summary>
            internal static object? GetFormatter(Type t)
            {
                int key;
                // An unknown type returns null, which leaves the type to other resolvers.
                if (!lookup.TryGetValue(t, out key)) return null;

                switch (key)
                {
                    // The two interface-list entries use the library's list formatter for
                    // IList<T>. They cover UxFilterGroup.Filters and
                    // UxSearchCriteria.FieldSortOrder, which are declared with the interface type.
                    case 0: return new global::MessagePack.Formatters.InterfaceListFormatter2<global::PeltaZa.BL.DTO.Search.UxFieldSortOrder>();
                    case 1: return new global::MessagePack.Formatters.InterfaceListFormatter2<global::PeltaZa.BL.DTO.Search.UxFilter>();
                    // These names start with GeneratedMessagePackResolver, so they bind to the
                    // nested formatter classes below and not to the real enum namespace.
                    case 2: return new GeneratedMessagePackResolver.BRIRAREN.Libs.Protos.Common.Protos.EnumFieldFormatter();
                    case 3: return new GeneratedMessagePackResolver.BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperatorFormatter();
                    case 4: return new GeneratedMessagePackResolver.BRIRAREN.Libs.Protos.Common.Protos.EnumOperatorFormatter();
                    case 5: return new GeneratedMessagePackResolver.BRIRAREN.Libs.Protos.Common.Protos.EnumSearchTypeFormatter();
                    case 6: return new GeneratedMessagePackResolver.BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirectionFormatter();
                    case 7: return new GeneratedMessagePackResolver.PeltaZa.BL.DTO.Search.UxFilterFormatter();
                    case 8: return new GeneratedMessagePackResolver.PeltaZa.BL.DTO.Search.UxFieldFilterFormatter();
                    case 9: return new GeneratedMessagePackResolver.PeltaZa.BL.DTO.Search.UxFieldSortOrderFormatter();
                    case 10: return new GeneratedMessagePackResolver.PeltaZa.BL.DTO.Search.UxFilterGroupFormatter();
                    case 11: return new GeneratedMessagePackResolver.PeltaZa.BL.DTO.Search.UxPageRequestFormatter();
                    case 12: return new GeneratedMessagePackResolver.PeltaZa.BL.DTO.Search.UxSearchCriteriaFormatter();
                    case 13: return new GeneratedMessagePackResolver.PeltaZa.BL.DTO.Search.UxSearchRequestFormatter();
                    // Unreachable for keys found in the lookup, because every stored index from 0
                    // to 13 has a case.
                    default: return null;
                }
            }
        }

#nullable disable

        internal class PeltaZa
        {
            internal class BL
            {
                internal class DTO
                {
                    internal class Search
                    {
                        /// <summary>
                        /// UxFieldFilter is written as a three-element array in the order Operator,
                        /// Values, Field. Serialize and Deserialize must keep the same positions,
                        /// because reordering them would misread data written with the old order.
                        /// </summary>
                        internal sealed class UxFieldFilterFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::PeltaZa.BL.DTO.Search.UxFieldFilter>
                        {

                            public void Serialize(ref MessagePackWriter writer, global::PeltaZa.BL.DTO.Search.UxFieldFilter value, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                // A null value becomes MessagePack nil, and Deserialize turns nil
                                // back into null.
                                if (value == null)
                                {
                                    writer.WriteNil();
                                    return;
                                }

                                // Nested formatters come from options.Resolver rather than from
                                // this class. That way string[] and the enums resolve through the
                                // caller's full resolver chain. GetFormatterWithVerify throws when
                                // no resolver in the chain supplies a formatter.
                                var formatterResolver = options.Resolver;
                                // The header count must equal the number of values written after
                                // it, or a reader would misalign on the following data.
                                writer.WriteArrayHeader(3);
                                formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumOperator>().Serialize(ref writer, value.Operator, options);
                                formatterResolver.GetFormatterWithVerify<string[]>().Serialize(ref writer, value.Values, options);
                                formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumField>().Serialize(ref writer, value.Field, options);
                            }

                            public global::PeltaZa.BL.DTO.Search.UxFieldFilter Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (reader.TryReadNil())
                                {
                                    return null;
                                }

                                // DepthStep raises reader.Depth and throws once the options'
                                // maximum object depth is exceeded. The Depth-- before the return
                                // restores the depth, so sibling objects start at the same level.
                                options.Security.DepthStep(ref reader);
                                var formatterResolver = options.Resolver;
                                // The element count comes from the payload and is not forced to 3.
                                // The loop reads only as many positions as are present.
                                var length = reader.ReadArrayHeader();
                                var __Operator__ = default(global::BRIRAREN.Libs.Protos.Common.Protos.EnumOperator);
                                var __Values__ = default(string[]);
                                var __Field__ = default(global::BRIRAREN.Libs.Protos.Common.Protos.EnumField);

                                // The loop index picks the field by position. For example, a
                                // 2-element array fills Operator and Values and leaves Field at
                                // default(EnumField). A 4-element array fills all three and skips
                                // the fourth value.
                                for (int i = 0; i < length; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            __Operator__ = formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumOperator>().Deserialize(ref reader, options);
                                            break;
                                        case 1:
                                            __Values__ = formatterResolver.GetFormatterWithVerify<string[]>().Deserialize(ref reader, options);
                                            break;
                                        case 2:
                                            __Field__ = formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumField>().Deserialize(ref reader, options);
                                            break;
                                        default:
                                            reader.Skip();
                                            break;
                                    }
                                }

                                // The object is built only after every position has been read, so
                                // the type needs a parameterless constructor and settable
                                // properties.
                                var ____result = new global::PeltaZa.BL.DTO.Search.UxFieldFilter();
                                ____result.Operator = __Operator__;
                                ____result.Values = __Values__;
                                ____result.Field = __Field__;
                                reader.Depth--;
                                return ____result;
                            }
                        }

                        /// <summary>
                        /// UxFieldSortOrder is written as a two-element array in the order Field,
                        /// SortDirection. Missing positions deserialize to the enums' default
                        /// values.
                        /// </summary>
                        internal sealed class UxFieldSortOrderFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::PeltaZa.BL.DTO.Search.UxFieldSortOrder>
                        {

                            public void Serialize(ref MessagePackWriter writer, global::PeltaZa.BL.DTO.Search.UxFieldSortOrder value, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (value == null)
                                {
                                    writer.WriteNil();
                                    return;
                                }

                                var formatterResolver = options.Resolver;
                                // Two values follow this header: the field enum, then the
                                // direction enum, each as an int.
                                writer.WriteArrayHeader(2);
                                formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumField>().Serialize(ref writer, value.Field, options);
                                formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection>().Serialize(ref writer, value.SortDirection, options);
                            }

                            public global::PeltaZa.BL.DTO.Search.UxFieldSortOrder Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (reader.TryReadNil())
                                {
                                    return null;
                                }

                                options.Security.DepthStep(ref reader);
                                var formatterResolver = options.Resolver;
                                var length = reader.ReadArrayHeader();
                                var __Field__ = default(global::BRIRAREN.Libs.Protos.Common.Protos.EnumField);
                                var __SortDirection__ = default(global::BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection);

                                for (int i = 0; i < length; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            __Field__ = formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumField>().Deserialize(ref reader, options);
                                            break;
                                        case 1:
                                            __SortDirection__ = formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection>().Deserialize(ref reader, options);
                                            break;
                                        default:
                                            reader.Skip();
                                            break;
                                    }
                                }

                                var ____result = new global::PeltaZa.BL.DTO.Search.UxFieldSortOrder();
                                ____result.Field = __Field__;
                                ____result.SortDirection = __SortDirection__;
                                reader.Depth--;
                                return ____result;
                            }
                        }

                        /// <summary>
                        /// UxFilterGroup is written as a two-element array in the order Filters,
                        /// JoinOperator. Each element of Filters passes through the UxFilter union
                        /// formatter, and that union may contain another UxFilterGroup. Groups can
                        /// therefore nest to any depth, limited only by DepthStep.
                        /// </summary>
                        internal sealed class UxFilterGroupFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::PeltaZa.BL.DTO.Search.UxFilterGroup>
                        {

                            public void Serialize(ref MessagePackWriter writer, global::PeltaZa.BL.DTO.Search.UxFilterGroup value, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (value == null)
                                {
                                    writer.WriteNil();
                                    return;
                                }

                                var formatterResolver = options.Resolver;
                                writer.WriteArrayHeader(2);
                                // A null Filters list is written as nil by the list formatter and
                                // reads back as null.
                                formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.IList<global::PeltaZa.BL.DTO.Search.UxFilter>>().Serialize(ref writer, value.Filters, options);
                                formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator>().Serialize(ref writer, value.JoinOperator, options);
                            }

                            public global::PeltaZa.BL.DTO.Search.UxFilterGroup Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (reader.TryReadNil())
                                {
                                    return null;
                                }

                                // Because groups recurse through the union and list formatters,
                                // this depth check is what stops a deeply nested payload from
                                // exhausting the stack.
                                options.Security.DepthStep(ref reader);
                                var formatterResolver = options.Resolver;
                                var length = reader.ReadArrayHeader();
                                var __Filters__ = default(global::System.Collections.Generic.IList<global::PeltaZa.BL.DTO.Search.UxFilter>);
                                var __JoinOperator__ = default(global::BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator);

                                for (int i = 0; i < length; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            __Filters__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.IList<global::PeltaZa.BL.DTO.Search.UxFilter>>().Deserialize(ref reader, options);
                                            break;
                                        case 1:
                                            __JoinOperator__ = formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator>().Deserialize(ref reader, options);
                                            break;
                                        default:
                                            reader.Skip();
                                            break;
                                    }
                                }

                                var ____result = new global::PeltaZa.BL.DTO.Search.UxFilterGroup();
                                ____result.Filters = __Filters__;
                                ____result.JoinOperator = __JoinOperator__;
                                reader.Depth--;
                                return ____result;
                            }
                        }

                        /// <summary>
                        /// UxPageRequest is written as a three-element array in the order
                        /// PageRequestId, Page, PageSize. The two ints are written directly with no
                        /// formatter lookup.
                        /// </summary>
                        internal sealed class UxPageRequestFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::PeltaZa.BL.DTO.Search.UxPageRequest>
                        {

                            public void Serialize(ref MessagePackWriter writer, global::PeltaZa.BL.DTO.Search.UxPageRequest value, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (value == null)
                                {
                                    writer.WriteNil();
                                    return;
                                }

                                var formatterResolver = options.Resolver;
                                writer.WriteArrayHeader(3);
                                formatterResolver.GetFormatterWithVerify<string>().Serialize(ref writer, value.PageRequestId, options);
                                // writer.Write(int) picks the shortest MessagePack integer
                                // encoding. For example, 5 takes one byte and 300 takes three
                                // bytes.
                                writer.Write(value.Page);
                                writer.Write(value.PageSize);
                            }

                            public global::PeltaZa.BL.DTO.Search.UxPageRequest Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (reader.TryReadNil())
                                {
                                    return null;
                                }

                                options.Security.DepthStep(ref reader);
                                var formatterResolver = options.Resolver;
                                var length = reader.ReadArrayHeader();
                                var __PageRequestId__ = default(string);
                                var __Page__ = default(int);
                                var __PageSize__ = default(int);

                                // When the payload stops after PageRequestId, Page and PageSize
                                // stay 0.
                                for (int i = 0; i < length; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            __PageRequestId__ = formatterResolver.GetFormatterWithVerify<string>().Deserialize(ref reader, options);
                                            break;
                                        case 1:
                                            // ReadInt32 accepts any integer encoding whose value
                                            // fits in an int, so data written with a wider integer
                                            // type still reads back when the value is small.
                                            __Page__ = reader.ReadInt32();
                                            break;
                                        case 2:
                                            __PageSize__ = reader.ReadInt32();
                                            break;
                                        default:
                                            reader.Skip();
                                            break;
                                    }
                                }

                                var ____result = new global::PeltaZa.BL.DTO.Search.UxPageRequest();
                                ____result.PageRequestId = __PageRequestId__;
                                ____result.Page = __Page__;
                                ____result.PageSize = __PageSize__;
                                reader.Depth--;
                                return ____result;
                            }
                        }

                        /// <summary>
                        /// UxSearchCriteria is written as a three-element array in the order
                        /// Filter, FieldSortOrder, Page. Each member is a nested object or list,
                        /// written through its own formatter from the resolver.
                        /// </summary>
                        internal sealed class UxSearchCriteriaFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::PeltaZa.BL.DTO.Search.UxSearchCriteria>
                        {

                            public void Serialize(ref MessagePackWriter writer, global::PeltaZa.BL.DTO.Search.UxSearchCriteria value, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (value == null)
                                {
                                    writer.WriteNil();
                                    return;
                                }

                                var formatterResolver = options.Resolver;
                                writer.WriteArrayHeader(3);
                                // The filter group, the list of sort orders and the page request
                                // each begin their own nested array, or nil when null.
                                formatterResolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxFilterGroup>().Serialize(ref writer, value.Filter, options);
                                formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.IList<global::PeltaZa.BL.DTO.Search.UxFieldSortOrder>>().Serialize(ref writer, value.FieldSortOrder, options);
                                formatterResolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxPageRequest>().Serialize(ref writer, value.Page, options);
                            }

                            public global::PeltaZa.BL.DTO.Search.UxSearchCriteria Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (reader.TryReadNil())
                                {
                                    return null;
                                }

                                // This depth step counts the criteria level. The nested group,
                                // list and page formatters each add their own step on top of it.
                                options.Security.DepthStep(ref reader);
                                var formatterResolver = options.Resolver;
                                var length = reader.ReadArrayHeader();
                                var __Filter__ = default(global::PeltaZa.BL.DTO.Search.UxFilterGroup);
                                var __FieldSortOrder__ = default(global::System.Collections.Generic.IList<global::PeltaZa.BL.DTO.Search.UxFieldSortOrder>);
                                var __Page__ = default(global::PeltaZa.BL.DTO.Search.UxPageRequest);

                                for (int i = 0; i < length; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            __Filter__ = formatterResolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxFilterGroup>().Deserialize(ref reader, options);
                                            break;
                                        case 1:
                                            __FieldSortOrder__ = formatterResolver.GetFormatterWithVerify<global::System.Collections.Generic.IList<global::PeltaZa.BL.DTO.Search.UxFieldSortOrder>>().Deserialize(ref reader, options);
                                            break;
                                        case 2:
                                            __Page__ = formatterResolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxPageRequest>().Deserialize(ref reader, options);
                                            break;
                                        default:
                                            reader.Skip();
                                            break;
                                    }
                                }

                                // Members missing from a short array stay null on the result.
                                var ____result = new global::PeltaZa.BL.DTO.Search.UxSearchCriteria();
                                ____result.Filter = __Filter__;
                                ____result.FieldSortOrder = __FieldSortOrder__;
                                ____result.Page = __Page__;
                                reader.Depth--;
                                return ____result;
                            }
                        }

                        /// <summary>
                        /// UxSearchRequest is the outermost object in this graph. It is written as
                        /// a three-element array in the order Type, SearchCriteria, IsLiteSearch.
                        /// </summary>
                        internal sealed class UxSearchRequestFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::PeltaZa.BL.DTO.Search.UxSearchRequest>
                        {

                            public void Serialize(ref MessagePackWriter writer, global::PeltaZa.BL.DTO.Search.UxSearchRequest value, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (value == null)
                                {
                                    writer.WriteNil();
                                    return;
                                }

                                var formatterResolver = options.Resolver;
                                writer.WriteArrayHeader(3);
                                formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType>().Serialize(ref writer, value.Type, options);
                                formatterResolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxSearchCriteria>().Serialize(ref writer, value.SearchCriteria, options);
                                // The flag is written as a single MessagePack boolean.
                                writer.Write(value.IsLiteSearch);
                            }

                            public global::PeltaZa.BL.DTO.Search.UxSearchRequest Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (reader.TryReadNil())
                                {
                                    return null;
                                }

                                options.Security.DepthStep(ref reader);
                                var formatterResolver = options.Resolver;
                                var length = reader.ReadArrayHeader();
                                var __Type__ = default(global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType);
                                var __SearchCriteria__ = default(global::PeltaZa.BL.DTO.Search.UxSearchCriteria);
                                // When the payload has fewer than three elements, IsLiteSearch
                                // reads as false.
                                var __IsLiteSearch__ = default(bool);

                                for (int i = 0; i < length; i++)
                                {
                                    switch (i)
                                    {
                                        case 0:
                                            __Type__ = formatterResolver.GetFormatterWithVerify<global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType>().Deserialize(ref reader, options);
                                            break;
                                        case 1:
                                            // This call recurses through the criteria, group and
                                            // union formatters, so one call here can read the
                                            // whole nested filter tree.
                                            __SearchCriteria__ = formatterResolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxSearchCriteria>().Deserialize(ref reader, options);
                                            break;
                                        case 2:
                                            __IsLiteSearch__ = reader.ReadBoolean();
                                            break;
                                        default:
                                            reader.Skip();
                                            break;
                                    }
                                }

                                var ____result = new global::PeltaZa.BL.DTO.Search.UxSearchRequest();
                                ____result.Type = __Type__;
                                ____result.SearchCriteria = __SearchCriteria__;
                                ____result.IsLiteSearch = __IsLiteSearch__;
                                reader.Depth--;
                                return ____result;
                            }
                        }

                        /// <summary>
                        /// UxFilter is a union with two known subtypes. typeToKeyAndJumpMap maps a
                        /// runtime type to its wire key and its case index. keyToJumpMap maps a
                        /// wire key back to the same case index. The keys 10000 and 10001 go on the
                        /// wire, while the indexes 0 and 1 only select a switch branch. A new
                        /// subtype needs an entry in both maps and a case in both switches.
                        /// </summary>
                        internal sealed class UxFilterFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::PeltaZa.BL.DTO.Search.UxFilter>
                        {
                            readonly global::System.Collections.Generic.Dictionary<RuntimeTypeHandle, global::System.Collections.Generic.KeyValuePair<int, int>> typeToKeyAndJumpMap; 
                            readonly global::System.Collections.Generic.Dictionary<int, int> keyToJumpMap; 


                            public UxFilterFormatter()
                            {
                                // Lookups compare RuntimeTypeHandle values, so only the exact
                                // runtime types UxFieldFilter and UxFilterGroup match. An instance
                                // of any other UxFilter type finds no entry.
                                this.typeToKeyAndJumpMap = new global::System.Collections.Generic.Dictionary<RuntimeTypeHandle, global::System.Collections.Generic.KeyValuePair<int, int>>(2, global::MessagePack.Internal.RuntimeTypeHandleEqualityComparer.Default)
                                {
                                    { typeof(global::PeltaZa.BL.DTO.Search.UxFieldFilter).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(10000, 0) },
                                    { typeof(global::PeltaZa.BL.DTO.Search.UxFilterGroup).TypeHandle, new global::System.Collections.Generic.KeyValuePair<int, int>(10001, 1) },
                                };

                                this.keyToJumpMap = new global::System.Collections.Generic.Dictionary<int, int>(2)
                                {
                                    { 10000, 0 },
                                    { 10001, 1 },
                                };
                            }

                            /// <summary>
                            /// The wire form is a pair made of the union key and the subtype's own
                            /// encoding. For example, a UxFieldFilter becomes array header 2, then
                            /// int 10000, then its three-element array. A UxFilterGroup uses key
                            /// 10001 followed by its two-element array.
                            /// </summary>
                            public void Serialize(ref MessagePackWriter writer, global::PeltaZa.BL.DTO.Search.UxFilter value, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                global::System.Collections.Generic.KeyValuePair<int, int> keyValuePair;
                                // The null check comes first because value.GetType() would throw
                                // on null. Null and unmapped types both fall through to the nil
                                // write at the end.
                                if (value != null && typeToKeyAndJumpMap.TryGetValue(value.GetType().TypeHandle, out keyValuePair))
                                {
                                    writer.WriteArrayHeader(2);
                                    writer.WriteInt32(keyValuePair.Key);
                                    switch (keyValuePair.Value)
                                    {
                                        case 0:
                                            // The cast succeeds because the map matched this exact
                                            // runtime type.
                                            options.Resolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxFieldFilter>().Serialize(ref writer, (global::PeltaZa.BL.DTO.Search.UxFieldFilter)value, options);
                                            return;
                                        case 1:
                                            options.Resolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxFilterGroup>().Serialize(ref writer, (global::PeltaZa.BL.DTO.Search.UxFilterGroup)value, options);
                                            return;
                                        default:
                                            break;
                                    }

                                    return;
                                }

                                // Reached for a null value or a type with no map entry. Both
                                // produce nil, so both read back as null.
                                writer.WriteNil();
                            }

                            public global::PeltaZa.BL.DTO.Search.UxFilter Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                            {
                                if (reader.TryReadNil())
                                {
                                    return null;
                                }

                                // A non-nil union must be exactly a key and a body. Any other
                                // element count throws before the depth step, so reader.Depth is
                                // left unchanged on that path.
                                if (reader.ReadArrayHeader() != 2)
                                {
                                    throw new InvalidOperationException("Invalid Union data was detected. Type:global::PeltaZa.BL.DTO.Search.UxFilter");
                                }

                                options.Security.DepthStep(ref reader);
                                // The key is read before the body, because the key decides which
                                // formatter reads the next value.
                                int key = reader.ReadInt32();
                                global::PeltaZa.BL.DTO.Search.UxFilter result = null;

                                int jumpMapIndex;
                                // An unknown key gets index -1. For example, key 10002 selects the
                                // default branch, its body is skipped, and the method returns null
                                // instead of failing.
                                if (!keyToJumpMap.TryGetValue(key, out jumpMapIndex))
                                {
                                    jumpMapIndex = -1;
                                }

                                switch (jumpMapIndex)
                                {
                                    case 0:
                                        result = options.Resolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxFieldFilter>().Deserialize(ref reader, options);
                                        break;
                                    case 1:
                                        result = options.Resolver.GetFormatterWithVerify<global::PeltaZa.BL.DTO.Search.UxFilterGroup>().Deserialize(ref reader, options);
                                        break;
                                    default:
                                        reader.Skip();
                                        break;
                                }

                                // Depth is restored on every path that passed DepthStep, including
                                // the skipped unknown-key case.
                                reader.Depth--;
                                return result;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These nested classes mirror the enums' namespace so that the enum formatters have
        /// distinct, nested names inside the resolver.
        /// </summary>
        internal class BRIRAREN
        {
            internal class Libs
            {
                internal class Protos
                {
                    internal class Common
                    {
                        internal class Protos
                        {
                            /// <summary>
                            /// Each enum is written as its int value and read back with a plain
                            /// cast, so member names never go on the wire. Renaming a member keeps
                            /// old data readable, but changing a member's number changes what
                            /// existing payloads mean.
                            /// </summary>
                            internal sealed class EnumFieldFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::BRIRAREN.Libs.Protos.Common.Protos.EnumField>
                            {

                                public void Serialize(ref MessagePackWriter writer, global::BRIRAREN.Libs.Protos.Common.Protos.EnumField value, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    writer.Write((int)value);
                                }

                                public global::BRIRAREN.Libs.Protos.Common.Protos.EnumField Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    // The cast does not check that the number is a defined member.
                                    // For example, a payload value of 99 yields (EnumField)99.
                                    return (global::BRIRAREN.Libs.Protos.Common.Protos.EnumField)reader.ReadInt32();
                                }
                            }

                            /// <summary>
                            /// Same int encoding as EnumFieldFormatter. It is used for
                            /// UxFilterGroup.JoinOperator.
                            /// </summary>
                            internal sealed class EnumJoinOperatorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator>
                            {

                                public void Serialize(ref MessagePackWriter writer, global::BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator value, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    writer.Write((int)value);
                                }

                                public global::BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    return (global::BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator)reader.ReadInt32();
                                }
                            }

                            /// <summary>
                            /// Same int encoding. It is used for UxFieldFilter.Operator, which is
                            /// the first position of that array.
                            /// </summary>
                            internal sealed class EnumOperatorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::BRIRAREN.Libs.Protos.Common.Protos.EnumOperator>
                            {

                                public void Serialize(ref MessagePackWriter writer, global::BRIRAREN.Libs.Protos.Common.Protos.EnumOperator value, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    writer.Write((int)value);
                                }

                                public global::BRIRAREN.Libs.Protos.Common.Protos.EnumOperator Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    return (global::BRIRAREN.Libs.Protos.Common.Protos.EnumOperator)reader.ReadInt32();
                                }
                            }

                            /// <summary>
                            /// Same int encoding. It is used for UxSearchRequest.Type, the first
                            /// value read for a whole search request.
                            /// </summary>
                            internal sealed class EnumSearchTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType>
                            {

                                public void Serialize(ref MessagePackWriter writer, global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType value, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    writer.Write((int)value);
                                }

                                public global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    // An undefined number reads back as a cast value rather than
                                    // an error, just as in the other enum formatters.
                                    return (global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType)reader.ReadInt32();
                                }
                            }

                            /// <summary>
                            /// Same int encoding. It is used for UxFieldSortOrder.SortDirection at
                            /// position 1 of that array.
                            /// </summary>
                            internal sealed class EnumSortDirectionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection>
                            {

                                public void Serialize(ref MessagePackWriter writer, global::BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection value, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    writer.Write((int)value);
                                }

                                public global::BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                                {
                                    // A sort order whose direction position is missing never
                                    // reaches this call and keeps default(EnumSortDirection).
                                    return (global::BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection)reader.ReadInt32();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 618
#pragma warning restore 612
