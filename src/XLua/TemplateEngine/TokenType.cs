/*
 * Three template token kinds with fixed integer values 0, 1 and 2.
 */
namespace XLua.TemplateEngine
{
    public enum TokenType
    {
        Code = 0,
        Eval = 1,
        Text = 2,
    }
}
