// Stands in for Mono.Xml.SecurityParser, an internal class of the mscorlib in Unity's Mono runtime:
// it reads an XML text into a System.Security.SecurityElement tree. Built here on System.Xml.
using System.IO;
using System.Security;
using System.Xml;

namespace Mono.Xml
{
    public class SecurityParser
    {
        private SecurityElement root;

        public void LoadXml(string xml)
        {
            root = null;
            var stack = new System.Collections.Generic.Stack<SecurityElement>();
            using (var reader = XmlReader.Create(new StringReader(xml), new XmlReaderSettings { IgnoreComments = true, DtdProcessing = DtdProcessing.Ignore }))
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:
                            var e = new SecurityElement(reader.Name);
                            // SecurityElement holds its values escaped; Attribute(name) and Text unescape them.
                            for (bool a = reader.MoveToFirstAttribute(); a; a = reader.MoveToNextAttribute())
                                e.AddAttribute(reader.Name, SecurityElement.Escape(reader.Value));
                            reader.MoveToElement();
                            if (stack.Count > 0) stack.Peek().AddChild(e); else root = e;
                            if (!reader.IsEmptyElement) stack.Push(e);
                            break;
                        case XmlNodeType.EndElement:
                            stack.Pop();
                            break;
                        case XmlNodeType.Text:
                        case XmlNodeType.CDATA:
                            stack.Peek().Text = SecurityElement.Escape(reader.Value);
                            break;
                    }
                }
            }
        }

        public SecurityElement ToXml()
        {
            return root;
        }
    }
}
