/*
 * Attribute holding one string label. It can go on any target, may be applied several times and is
 * inherited; GetLabel returns the label as given.
 */
using System;
using System.Linq;

[System.AttributeUsage(System.AttributeTargets.All, AllowMultiple = true, Inherited = true)]
public sealed class TagAttribute : System.Attribute
{
    private string label;

    public TagAttribute(string label)
    {
        this.label = label;
    }

    public string GetLabel()
    {
        return this.label;
    }
}
