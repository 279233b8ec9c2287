// Stand-in for the terminal API's request element (Talrotrolp.Blpapi): a name and a text value.
namespace Talrotrolp.Blpapi
{
    public class Element
    {
        public Element(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }

        public void SetValue(string value)
        {
            Value = value;
        }
    }
}
