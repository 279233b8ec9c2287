// Stand-in for the terminal API's request (Talrotrolp.Blpapi): the elements that the caller fills
// before ApiJsonService sends it.
using System.Collections.Generic;

namespace Talrotrolp.Blpapi
{
    public class Request
    {
        private readonly Dictionary<string, Element> _elements = new Dictionary<string, Element>();

        /// <summary>
        /// The element of that name, made on first use.
        /// </summary>
        public Element GetElement(string name)
        {
            Element element;
            if (!_elements.TryGetValue(name, out element))
            {
                element = new Element(name);
                _elements.Add(name, element);
            }

            return element;
        }

        public IEnumerable<Element> Elements
        {
            get { return _elements.Values; }
        }
    }
}
