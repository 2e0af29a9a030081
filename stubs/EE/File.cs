// Stand-in for the outside EE library (not in this project, served by no registry): reads a game
// script file and parses it into a tree of EE nodes, or throws ParseException on bad text.
using System;
using System.Collections.Generic;

namespace EE
{
    public class ParseException : Exception
    {
        public string File { get; private set; }
        public string Coords { get; private set; }
        public string Line { get; private set; }

        public ParseException(string message, string file, string coords, string line) : base(message)
        {
            File = file; Coords = coords; Line = line;
        }
    }

    public class File
    {
        readonly string path;
        string[] lines;

        class Token
        {
            public string Text;
            public int Line, Column;
        }

        public File(string path) { this.path = path; }

        /// <summary>
        /// Parses the file: name = value, name = { ... } and bare entries, separated by white
        /// space; # comments to the end of the line; "quoted strings" as one token.
        /// </summary>
        public Container Process()
        {
            string text = System.IO.File.ReadAllText(path, System.Text.Encoding.Default);
            lines = text.Replace("\r\n", "\n").Split('\n');
            List<Token> tokens = Tokenize(text);

            Container root = new Container((string)null);
            Container block = root;
            Stack<Token> opened = new Stack<Token>();
            for (int i = 0; i < tokens.Count; i++)
            {
                Token t = tokens[i];
                Token next = i + 1 < tokens.Count ? tokens[i + 1] : null;
                if (t.Text == "}")
                {
                    if (block == root) throw Error("Closing bracket without an open block", t);
                    block = block.Parent;
                    opened.Pop();
                }
                else if (t.Text == "=")
                    throw Error("Missing name before '='", t);
                else if (t.Text == "{" || (next != null && next.Text == "="))
                {
                    if (t.Text != "{")
                    {
                        Token value = i + 2 < tokens.Count ? tokens[i + 2] : null;
                        if (value == null || value.Text == "=" || value.Text == "}")
                            throw Error("Missing value after '='", next);
                        i += 2;
                        if (value.Text != "{")
                        {
                            block.Subnodes.Add(new Attribute(t.Text, value.Text));
                            continue;
                        }
                    }
                    Container child = new Container(t.Text == "{" ? null : t.Text);
                    block.Subnodes.Add(child);
                    block = child;
                    opened.Push(t);
                }
                else
                    block.Subnodes.Add(new Entry(t.Text));
            }
            if (opened.Count > 0) throw Error("Block not closed by the end of the file", opened.Peek());
            return root;
        }

        List<Token> Tokenize(string text)
        {
            List<Token> list = new List<Token>();
            int line = 1, column = 1;
            for (int i = 0; i < text.Length; )
            {
                char c = text[i];
                Token t = new Token { Line = line, Column = column };
                int start = i;
                if (c == '#')
                    while (i < text.Length && text[i] != '\n') i++;
                else if (c == '"')
                {
                    i = text.IndexOf('"', i + 1);
                    if (i < 0) throw Error("Quote not closed", t);
                    i++;
                }
                else if (c == '=' || c == '{' || c == '}')
                    i++;
                else if (!char.IsWhiteSpace(c))
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && "={}#\"".IndexOf(text[i]) < 0) i++;
                else
                    i++;
                t.Text = text.Substring(start, i - start);
                if (c != '#' && !char.IsWhiteSpace(c)) list.Add(t);
                for (int k = start; k < i; k++)
                {
                    if (text[k] == '\n') { line++; column = 1; }
                    else column++;
                }
            }
            return list;
        }

        ParseException Error(string message, Token at)
        {
            return new ParseException(message, path, at.Line + ":" + at.Column, lines[at.Line - 1].Trim());
        }
    }
}
