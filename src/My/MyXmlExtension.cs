/*
 * Helpers for LINQ to XML that read or write the text or an attribute of the first element in a
 * sequence, build attributes, and strip redundant namespace declarations from elements. Each
 * get_/set_ helper for sequences acts only on the first element its enumerator yields, then
 * disposes the enumerator. CreateNamespaceAttribute tags each declaration with its XNamespace, and
 * the RemoveNamespaceAttributes overloads recognise declarations by that tag. Those overloads
 * dispatch on the runtime type: a single element is cleaned at once, while a sequence becomes a
 * lazy Select over a closure that carries the prefixes, namespaces and shared list of collected
 * declarations to every item.
 */
namespace WpfApplication1.My
{
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed partial class InternalXmlHelper
    {
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private InternalXmlHelper()
        {
        }

        /// <summary>
        /// Returns the text of the first element and ignores the rest. A null source throws at
        /// GetEnumerator; the finally block then skips Dispose because enumerator is still null.
        /// </summary>
        public static string get_Value(global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> source)
        {
            global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement> enumerator = default(global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement>);
            try
            {
                enumerator = source.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::System.Xml.Linq.XElement element = enumerator.Current;
                    // Returning from inside the loop still runs the finally block, so the
                    // enumerator is disposed on this path too.
                    return element.Value;
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            // Reached only for an empty sequence; XElement.Value never returns null, so null here
            // always means there was no element.
            return null;
        }

        /// <summary>
        /// Writes the text of the first element only, replacing all of its child nodes; an empty
        /// sequence leaves everything unchanged.
        /// </summary>
        public static void set_Value(global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> source, string value)
        {
            global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement> enumerator = default(global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement>);
            try
            {
                enumerator = source.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::System.Xml.Linq.XElement element = enumerator.Current;
                    element.Value = value;
                    // Leaving after one element keeps the content of every later element as it
                    // was.
                    break;
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }

        /// <summary>
        /// Same first-element rule as get_Value: returns the named attribute's text on the first
        /// element, or null when the sequence is empty or that element lacks the attribute.
        /// </summary>
        public static string get_AttributeValue(global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> source, global::System.Xml.Linq.XName name)
        {
            global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement> enumerator = default(global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement>);
            try
            {
                enumerator = source.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::System.Xml.Linq.XElement element = enumerator.Current;
                    // The explicit string conversion of XAttribute yields null for a missing
                    // attribute instead of throwing.
                    return (string)element.Attribute(name);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            return null;
        }

        /// <summary>
        /// Adds, changes or removes the attribute on the first element only; as with
        /// SetAttributeValue, a null value removes it.
        /// </summary>
        public static void set_AttributeValue(global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> source, global::System.Xml.Linq.XName name, string value)
        {
            global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement> enumerator = default(global::System.Collections.Generic.IEnumerator<global::System.Xml.Linq.XElement>);
            try
            {
                enumerator = source.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::System.Xml.Linq.XElement element = enumerator.Current;
                    element.SetAttributeValue(name, value);
                    break;
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }

        /// <summary>
        /// Single-element versions of the same read and write, without the first-of-sequence step;
        /// a missing attribute reads as null.
        /// </summary>
        public static string get_AttributeValue(global::System.Xml.Linq.XElement source, global::System.Xml.Linq.XName name)
        {
            return (string)source.Attribute(name);
        }

        public static void set_AttributeValue(global::System.Xml.Linq.XElement source, global::System.Xml.Linq.XName name, string value)
        {
            source.SetAttributeValue(name, value);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::System.Xml.Linq.XAttribute CreateAttribute(global::System.Xml.Linq.XName name, object value)
        {
            // A null value yields no attribute at all; because XElement construction ignores null
            // content, an element built with it simply lacks that attribute instead of having one
            // with empty text.
            if (value == null)
            {
                return null;
            }
            else
            {
                return new global::System.Xml.Linq.XAttribute(name, value);
            }
        }

        /// <summary>
        /// Builds a namespace declaration whose text is the namespace name and tags it with the
        /// XNamespace itself.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::System.Xml.Linq.XAttribute CreateNamespaceAttribute(global::System.Xml.Linq.XName name, global::System.Xml.Linq.XNamespace ns)
        {
            global::System.Xml.Linq.XAttribute attribute = new global::System.Xml.Linq.XAttribute(name, ns.NamespaceName);
            // This annotation is what RemoveNamespaceAttributes looks for; declarations without it
            // are never stripped or moved.
            attribute.AddAnnotation(ns);
            return attribute;
        }

        /// <summary>
        /// Entry point for a value of any type: sends an XElement or an IEnumerable to the matching
        /// overload and returns anything else, including null, unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static object RemoveNamespaceAttributes(string[] inScopePrefixes, global::System.Xml.Linq.XNamespace[] inScopeNs, global::System.Collections.Generic.List<global::System.Xml.Linq.XAttribute> attributes, object obj)
        {
            if (obj != null)
            {
                global::System.Xml.Linq.XElement elem = obj as global::System.Xml.Linq.XElement;
                if (elem != null)
                {
                    // The static type XElement selects the element overload, so this call does not
                    // recurse into the object overload.
                    return RemoveNamespaceAttributes(inScopePrefixes, inScopeNs, attributes, elem);
                }
                global::System.Collections.IEnumerable enumerable = obj as global::System.Collections.IEnumerable;
                if (enumerable != null)
                {
                    return RemoveNamespaceAttributes(inScopePrefixes, inScopeNs, attributes, enumerable);
                }
            }
            return obj;
        }

        /// <summary>
        /// Strips declarations from e in place and returns e. A declaration is removed when its
        /// prefix is in scope with the same namespace or is already in attributes with the same
        /// namespace; the same prefix with a different namespace is kept. A prefix found in neither
        /// place is moved into attributes. inScopeNs must have at least as many entries as
        /// inScopePrefixes.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::System.Xml.Linq.XElement RemoveNamespaceAttributes(string[] inScopePrefixes, global::System.Xml.Linq.XNamespace[] inScopeNs, global::System.Collections.Generic.List<global::System.Xml.Linq.XAttribute> attributes, global::System.Xml.Linq.XElement e)
        {
            if (e != null)
            {
                global::System.Xml.Linq.XAttribute a;
                // Example with p in scope for ns1: xmlns:p tagged ns1 is removed, xmlns:p tagged
                // ns2 stays, and xmlns:q is moved into attributes, so a later element with xmlns:q
                // for the same namespace loses its copy.
                for (a = e.FirstAttribute; a != null; )
                {
                    // Read before any removal, because a detached attribute no longer belongs to
                    // the element and its NextAttribute would not continue the walk.
                    global::System.Xml.Linq.XAttribute nextAttribute = a.NextAttribute;
                    if (a.IsNamespaceDeclaration)
                    {
                        global::System.Xml.Linq.XNamespace xmlns = a.Annotation<global::System.Xml.Linq.XNamespace>();
                        // For a prefixed declaration the local name is the prefix, which is what
                        // gets compared below.
                        string aName = a.Name.LocalName;
                        if (xmlns != null)
                        {
                            // With either in-scope array null this check is skipped and only the
                            // collected list is consulted.
                            if (inScopePrefixes != null && inScopeNs != null)
                            {
                                for (int i = 0; i < inScopePrefixes.Length; i++)
                                {
                                    string prefix = inScopePrefixes[i];
                                    global::System.Xml.Linq.XNamespace ns = inScopeNs[i];
                                    if (aName.Equals(prefix))
                                    {
                                        // XNamespace instances are atomized, so == is true exactly
                                        // when the namespace names match.
                                        if (xmlns == ns)
                                        {
                                            a.Remove();
                                        }
                                        // Null marks the declaration as settled whether it was
                                        // removed or kept, so the later checks skip it; the walk
                                        // resumes at nextAttribute.
                                        a = null;
                                        break;
                                    }
                                }
                            }
                            // Compares against declarations already moved off earlier elements
                            // that share this list.
                            if (a != null && attributes != null)
                            {
                                for (int j = 0; j < attributes.Count; j++)
                                {
                                    global::System.Xml.Linq.XAttribute attr = attributes[j];
                                    string declaredPrefix = attr.Name.LocalName;
                                    global::System.Xml.Linq.XNamespace declaredNs = attr.Annotation<global::System.Xml.Linq.XNamespace>();
                                    // Entries without an XNamespace tag are skipped, so they can
                                    // never cause a removal.
                                    if (declaredNs != null)
                                    {
                                        if (aName.Equals(declaredPrefix))
                                        {
                                            if (xmlns == declaredNs)
                                            {
                                                a.Remove();
                                            }
                                            a = null;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Still unsettled means the prefix is new: it is detached from the
                            // element and appended to the shared list.
                            if (a != null)
                            {
                                a.Remove();
                                attributes.Add(a);
                            }
                        }
                    }
                    a = nextAttribute;
                }
            }
            return e;
        }

        /// <summary>
        /// Applies the removal to each item as the result is read: a sequence of XElement through
        /// ProcessXElement, any other sequence through ProcessObject. Null comes back as null.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::System.Collections.IEnumerable RemoveNamespaceAttributes(string[] inScopePrefixes, global::System.Xml.Linq.XNamespace[] inScopeNs, global::System.Collections.Generic.List<global::System.Xml.Linq.XAttribute> attributes, global::System.Collections.IEnumerable obj)
        {
            if (obj != null)
            {
                RemoveNamespaceAttributesClosure closure = new RemoveNamespaceAttributesClosure(inScopePrefixes, inScopeNs, attributes);
                // A sequence typed as XElement goes through the element path and yields XElements;
                // any other sequence is cast to object item by item. Nothing is removed until the
                // result is enumerated, and every enumeration repeats the work against the same
                // attributes list.
                global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> elems = obj as global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement>;
                if (elems != null)
                {
                    return global::System.Linq.Enumerable.Select(elems, closure.ProcessXElement);
                }
                return global::System.Linq.Enumerable.Select(global::System.Linq.Enumerable.Cast<object>(obj), closure.ProcessObject);
            }
            return obj;
        }

        /// <summary>
        /// Carries the three arguments into the Select delegates, so every item is processed
        /// against the same arrays.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        private sealed class RemoveNamespaceAttributesClosure
        {
            private readonly string[] m_inScopePrefixes;
            private readonly global::System.Xml.Linq.XNamespace[] m_inScopeNs;
            /// <summary>
            /// One list for all items: declarations moved off earlier items are seen by later ones,
            /// so processing order decides which declaration object lands in the list.
            /// </summary>
            private readonly global::System.Collections.Generic.List<global::System.Xml.Linq.XAttribute> m_attributes;

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal RemoveNamespaceAttributesClosure(string[] inScopePrefixes, global::System.Xml.Linq.XNamespace[] inScopeNs, global::System.Collections.Generic.List<global::System.Xml.Linq.XAttribute> attributes)
            {
                this.m_inScopePrefixes = inScopePrefixes;
                this.m_inScopeNs = inScopeNs;
                this.m_attributes = attributes;
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal global::System.Xml.Linq.XElement ProcessXElement(global::System.Xml.Linq.XElement elem)
            {
                return RemoveNamespaceAttributes(this.m_inScopePrefixes, this.m_inScopeNs, this.m_attributes, elem);
            }

            /// <summary>
            /// Elements are cleaned; any other item, such as text in a mixed sequence, passes
            /// through unchanged.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal object ProcessObject(object obj)
            {
                global::System.Xml.Linq.XElement elem = obj as global::System.Xml.Linq.XElement;
                if (elem != null)
                {
                    return RemoveNamespaceAttributes(this.m_inScopePrefixes, this.m_inScopeNs, this.m_attributes, elem);
                }
                else
                {
                    return obj;
                }
            }
        }
    }
}
