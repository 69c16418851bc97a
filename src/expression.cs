/*
 * Base for classes that rewrite an array of names following a command string.
 */
namespace interpreterBLL
{
    public abstract class expression
    {
        public abstract string[] interpret(string functionCode, string[] fileName);
    }
}
