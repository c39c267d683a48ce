/*
 * Unit tests pin the behaviour of the InternalXmlHelper members and of
 * MyProject.ThreadSafeObjectProvider. Each XML test builds small elements, calls the helper, then
 * checks which elements and attributes changed, including the empty and null cases. The provider
 * test reads GetInstance twice on one thread and once on a second thread.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using WpfApplication1.My;
using Xunit;

namespace WpfApplication1.Tests
{
    public class MyHelpersTests
    {
        [Fact]
        public void XmlValueAndAttributeCallsActOnFirstElementOnly()
        {
            // Two elements named a let each call show that it touches only items[0]; items[1]
            // keeps "two" and x="2" throughout.
            XElement[] items = { new XElement("a", new XAttribute("x", "1"), "one"), new XElement("a", new XAttribute("x", "2"), "two") };
            Assert.Equal("one", InternalXmlHelper.get_Value(items));
            Assert.Equal("1", InternalXmlHelper.get_AttributeValue(items, "x"));
            InternalXmlHelper.set_Value(items, "new");
            InternalXmlHelper.set_AttributeValue(items, "x", "9");
            Assert.Equal(new[] { "new", "two" }, items.Select(i => i.Value));
            Assert.Equal(new[] { "9", "2" }, items.Select(i => (string)i.Attribute("x")));
            // Setting an attribute value to null removes that attribute, again only from the first
            // element.
            InternalXmlHelper.set_AttributeValue(items, "x", null);
            Assert.Null(items[0].Attribute("x"));
            Assert.NotNull(items[1].Attribute("x"));

            // On an empty sequence the getters give null, and the setters change nothing and throw
            // nothing.
            XElement[] empty = { };
            Assert.Null(InternalXmlHelper.get_Value(empty));
            Assert.Null(InternalXmlHelper.get_AttributeValue(empty, "x"));
            InternalXmlHelper.set_Value(empty, "v");
            InternalXmlHelper.set_AttributeValue(empty, "x", "v");
            Assert.Empty(empty);
        }

        [Fact]
        public void RemoveNamespaceAttributesSortsTheDeclarationsCreateNamespaceAttributeMade()
        {
            Assert.Null(InternalXmlHelper.CreateAttribute("x", null));
            XNamespace same = "urn:same", other = "urn:other";
            // The prefixes pair p1 with urn:same and p2 with urn:other. So p1 matches its pair and
            // is removed, p2 is paired with a different namespace and stays, and p3 has no pair
            // and moves into the attributes list.
            XAttribute dropped = InternalXmlHelper.CreateNamespaceAttribute(XNamespace.Xmlns + "p1", same);
            XAttribute kept = InternalXmlHelper.CreateNamespaceAttribute(XNamespace.Xmlns + "p2", same);
            XAttribute moved = InternalXmlHelper.CreateNamespaceAttribute(XNamespace.Xmlns + "p3", same);
            // plain is built with the ordinary constructor, and the asserts expect it to stay on
            // its element even though its name and value equal those of dropped.
            XAttribute plain = new XAttribute(XNamespace.Xmlns + "p1", same.NamespaceName);
            XElement e = new XElement("e", dropped, kept, moved);
            XElement untouched = new XElement("u", plain);
            var attributes = new List<XAttribute>();
            string[] prefixes = { "p1", "p2" };
            XNamespace[] namespaces = { same, other };

            Assert.Same(e, InternalXmlHelper.RemoveNamespaceAttributes(prefixes, namespaces, attributes, e));
            InternalXmlHelper.RemoveNamespaceAttributes(prefixes, namespaces, attributes, untouched);

            Assert.Equal(new[] { kept }, e.Attributes());
            Assert.Equal(new[] { moved }, attributes);
            Assert.Equal(new[] { plain }, untouched.Attributes());
        }

        [Fact]
        public void RemoveNamespaceAttributesAppliesToEachItemOfASequence()
        {
            XNamespace ns = "urn:ns";
            XAttribute p = InternalXmlHelper.CreateNamespaceAttribute(XNamespace.Xmlns + "p", ns);
            XAttribute q = InternalXmlHelper.CreateNamespaceAttribute(XNamespace.Xmlns + "q", ns);
            var elements = new List<XElement> { new XElement("a", p), new XElement("b", q) };
            var attributes = new List<XAttribute>();

            // With null prefixes and namespaces, both attributes are moved off their elements into
            // the list, in element order: p, then q.
            object result = InternalXmlHelper.RemoveNamespaceAttributes(null, null, attributes, (object)elements);

            Assert.Equal(elements, ((System.Collections.IEnumerable)result).Cast<object>());
            Assert.Equal(new[] { p, q }, attributes);
            Assert.All(elements, element => Assert.Empty(element.Attributes()));

            string text = "text";
            var mixed = new List<object> { new XElement("c"), text };
            // An item that is not an element, such as this string, comes back as the same object.
            object mixedResult = InternalXmlHelper.RemoveNamespaceAttributes(null, null, attributes, (object)mixed);
            Assert.Same(text, ((System.Collections.IEnumerable)mixedResult).Cast<object>().Last());
        }

        [Fact]
        public void ThreadSafeObjectProviderGivesOneInstanceEachThread()
        {
            var provider = new MyProject.ThreadSafeObjectProvider<object>();
            object first = provider.GetInstance;
            Assert.Same(first, provider.GetInstance);
            object onOtherThread = null;
            // Join waits for the thread to end, so onOtherThread is set before the asserts read
            // it.
            var thread = new System.Threading.Thread(() => onOtherThread = provider.GetInstance);
            thread.Start();
            thread.Join();
            Assert.NotNull(onOtherThread);
            Assert.NotSame(first, onOtherThread);
        }
    }
}
