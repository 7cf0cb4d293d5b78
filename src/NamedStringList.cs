/*
 * A string list that carries a name, read and written through two Name method overloads.
 */
using System.Collections.Generic;

public sealed class NamedStringList : List<string>
{
    private string name;

    public NamedStringList()
    {
    }

    public string Name()
    {
        return name;
    }

    public void Name(string value)
    {
        name = value;
    }
}
