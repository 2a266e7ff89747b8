/*
 * Adds indented writing to StringBuilder. Each method first writes four spaces per indent level,
 * then the text, either as given or through AppendFormat, and the WriteLine forms end with a
 * newline.
 */
using System.Text;

namespace ZalreLio.Runtime.Utils.Extensions
{
    public static class StringBuilderExtensions
    {
        public static void WriteLineFormat(this StringBuilder stringBuilder, int indent, string format,
            params object[] args)
        {
            stringBuilder.WriteIndentSpace(indent);
            // AppendFormat throws on a null format or on a placeholder index past the end of args.
            stringBuilder.AppendFormat(format, args);
            stringBuilder.AppendLine();
        }

        public static void WriteLine(this StringBuilder stringBuilder, int indent, string text)
        {
            stringBuilder.WriteIndentSpace(indent);
            stringBuilder.Append(text);
            stringBuilder.AppendLine();
        }

        public static void WriteFormat(this StringBuilder stringBuilder, int indent, string format,
            params object[] args)
        {
            stringBuilder.WriteIndentSpace(indent);
            stringBuilder.AppendFormat(format, args);
        }

        public static void Write(this StringBuilder stringBuilder, int indent, string text)
        {
            stringBuilder.WriteIndentSpace(indent);
            stringBuilder.Append(text);
        }

        private static void WriteIndentSpace(this StringBuilder stringBuilder, int indent)
        {
            // An indent of zero or less writes nothing; an indent of 2 writes eight spaces.
            for (int i = 0; i < indent; i++)
            {
                stringBuilder.Append("    ");
            }
        }
    }
}
