/*
 * Declares an empty public class with no members in the root namespace.
 */
namespace Galdelin.Framework
{
    public class Class1
    {
    }
}
