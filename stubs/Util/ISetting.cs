// Stand-in for the terminal's settings (Talrotro.Util): one stored value.
namespace Talrotro.Util
{
    public interface ISetting<T>
    {
        T Value { get; set; }
    }
}
