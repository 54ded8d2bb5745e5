/*
 * Declares an Error class that has no members.
 */
namespace Foundation
{
    public class Error
    {
    }
}
