/*
 * Declares SQLHelper, a public class with no members.
 */
namespace RenvaNo.VALVOZOHelper
{
    public class SQLHelper
    {
    }
}
