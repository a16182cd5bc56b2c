/*
 * Declares an empty class, with no members or behavior, in the Galdelin.Controls namespace.
 */
namespace Galdelin.Controls
{
    public class ControlsInfo
    {
    }
}
