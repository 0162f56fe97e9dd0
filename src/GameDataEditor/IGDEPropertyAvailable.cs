/*
 * Declares one bool property, available, with a getter and a setter.
 */
namespace GameDataEditor
{
    public interface IGDEPropertyAvailable
    {
        bool available { get; set; }
    }
}
